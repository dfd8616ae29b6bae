/*
 * Builds a numeric parameter definition from one XML data instance: it parses the default, minimum
 * and maximum texts against the data type and appends attributes for them to the caller's list.
 * Without a physical quantity the values become a plain default attribute and an optional limits
 * attribute. With a quantity they are keyed by physical unit: the superior unit first, then each
 * alternative unit that matches a unit of the quantity. When a structure CRC attribute is passed,
 * its list of byte tuples is replaced with one built from the raw XML texts. The finished
 * attribute list is handed to CreateParameterDefinition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent
{
    public partial class DeviceXmlInterpreterCurrent : XMLInterpreterBase.DeviceXmlInterpreter
    {
        /// <summary>
        /// Mutates the caller's propertyDefinitionAttributes list by adding to it, and replaces
        /// structureCrcAttribute's StandardValueDefinitionListBytes when that attribute is not
        /// null; both then go unchanged to CreateParameterDefinition.
        /// </summary>
        private IParameterDefinition CreateNumericParameterDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition, DataInstance xmlInstance, IDataTypeDefinition dataTypeDefinition, IComponentAddress componentAddress, ushort axisId, ushort indexer, ushort? arrayIndex, bool isListItem, IList<IPropertyDefinitionAttribute> propertyDefinitionAttributes, StructureCrcByteArraysDefinitionAttribute structureCrcAttribute)
        {
            // The type's extrema and default are handed to every ParseValue call along with the
            // text. The extrema also fill the side of a limit pair that the XML leaves out.
            var minValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataTypeDefinition);
            var maxValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataTypeDefinition);
            var defaultValue = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(dataTypeDefinition);
            // The raw per-index text is kept for the CRC bytes further down, while only the
            // cleaned copy is parsed.
            var defaultText = DefaultValueArrayIndexInterpretation(xmlInstance.DefaultValue, arrayIndex);
            var cleanedDefaultText = StringCleanup(defaultText);
            var physicalQuantityDefinition = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDefinition.PhysicalQuantitySymbol);

            var preparedDefault = ParseValue(dataTypeDefinition, cleanedDefaultText, defaultValue);
            // Null here means the XML gave no such limit. The null checks below decide from this
            // whether any limits attribute is created.
            object minValueFromDataInstance = null;
            object maxValueFromDataInstance = null;
            // NoneBytes marks an absent limit in the CRC tuple until a limit text is found.
            var structureCrcMinValue = NoneBytes;
            var structureCrcMaxValue = NoneBytes;
            // The CRC default is taken from the uncleaned default text, so the CRC follows the XML
            // text rather than the parsed value.
            var structureCrcDefault = Encoding.UTF8.GetBytes(GetLastDefaultValueForStructureCrc(xmlInstance, defaultText));
            // A missing Limitation leaves limits null, and all min and max handling is skipped.
            var limits = xmlInstance.Limitation?.LimitValueArea;

            if (limits != null)
            {
                if (limits.MinValue != null)
                {
                    var cleanedMinText = StringCleanup(limits.MinValue);
                    minValueFromDataInstance = ParseValue(dataTypeDefinition, cleanedMinText, minValue);
                    // The CRC gets the raw limit text, not the cleaned or parsed form.
                    structureCrcMinValue = Encoding.UTF8.GetBytes(limits.MinValue);
                }
                if (limits.MaxValue != null)
                {
                    var cleanedMaxText = StringCleanup(limits.MaxValue);
                    maxValueFromDataInstance = ParseValue(dataTypeDefinition, cleanedMaxText, maxValue);
                    structureCrcMaxValue = Encoding.UTF8.GetBytes(limits.MaxValue);
                }
            }


            // No quantity was found for the symbol, so the values are attached as plain scalars
            // without unit keys.
            if (physicalQuantityDefinition == null)
            {
                // Added even when preparedDefault is null, unlike the quantity branch, which
                // checks for null first.
                propertyDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, preparedDefault));

                if (minValueFromDataInstance != null || maxValueFromDataInstance != null)
                {
                    // Example: XML gives only MaxValue "100", so the limits become the type
                    // minimum and the parsed 100.
                    propertyDefinitionAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minValueFromDataInstance ?? minValue, maxValueFromDataInstance ?? maxValue));
                }

                if (structureCrcAttribute != null)
                {
                    // A single tuple is stored; its first element is empty because no unit id
                    // applies.
                    structureCrcAttribute.StandardValueDefinitionListBytes = new List<(byte[], byte[], byte[], byte[])>
                                                                            {
                                                                                (
                                                                                    Array.Empty<byte>(),
                                                                                    structureCrcDefault,
                                                                                    structureCrcMinValue,
                                                                                    structureCrcMaxValue
                                                                                ),
                                                                            };
                }
            }
            else
            {
                propertyDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));

                var defaultValues = new Dictionary<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition.IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                var minMaxValues = new Dictionary<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition.IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

                // Picks the unit whose symbol default equals the instance's unit symbol. If none
                // matches, it takes the quantity's first unit. The result is null when
                // UnitDefinitions is null or empty.
                var superiorPhysicalUnitDefinition = physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, xmlInstance.PhysicalUnit?.PhysicalUnitSymbol)) ?? physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault();
                if (superiorPhysicalUnitDefinition != null)
                {
                    // Recorded only when a unit was resolved. The CRC tuple below uses an empty id
                    // in the other case.
                    propertyDefinitionAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(superiorPhysicalUnitDefinition));
                }

                if (structureCrcAttribute != null)
                {
                    // The superior unit's tuple comes first. Any alternative units are appended to
                    // this same list in the loop below.
                    structureCrcAttribute.StandardValueDefinitionListBytes = new List<(byte[], byte[], byte[], byte[])>
                                                                            {
                                                                                (
                                                                                    superiorPhysicalUnitDefinition == null ? Array.Empty<byte>() : BitConverter.GetBytes(superiorPhysicalUnitDefinition.Id),
                                                                                    structureCrcDefault,
                                                                                    structureCrcMinValue,
                                                                                    structureCrcMaxValue
                                                                                ),
                                                                            };
                }

                // The superior unit's default and limits go into the per-unit dictionaries first,
                // so alternatives that resolve to the same unit cannot replace them.
                if (preparedDefault != null)
                {
                    defaultValues.Add(superiorPhysicalUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, preparedDefault));
                }

                if (minValueFromDataInstance != null || maxValueFromDataInstance != null)
                {
                    minMaxValues.Add(superiorPhysicalUnitDefinition, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minValueFromDataInstance ?? minValue, maxValueFromDataInstance ?? maxValue));
                }

                // Any null link in the alternative-unit chain skips the whole loop, leaving only
                // the superior unit's entries.
                if (xmlInstance.PhysicalUnit?.AlternativePhysicalUnitList?.AlternativePhysicalUnit != null)
                {
                    foreach (var alternativePhysicalUnit in xmlInstance.PhysicalUnit.AlternativePhysicalUnitList.AlternativePhysicalUnit)
                    {
                        // An unmatched symbol gives a null unit definition. Such an alternative
                        // unit is skipped.
                        var alternativePhysicalUnitDefinition = physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, alternativePhysicalUnit.PhysicalUnitSymbol));
                        if (alternativePhysicalUnitDefinition == null)
                        {
                            continue;
                        }
                        // Parsed even when the entry is later dropped as a duplicate.
                        var alternativeDefaultValue = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.DefaultValue), defaultValue);
                        // Two alternative units that resolve to the same definition, or to the
                        // superior unit, keep the first entry.
                        if (!defaultValues.ContainsKey(alternativePhysicalUnitDefinition))
                        {
                            defaultValues.Add(alternativePhysicalUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, alternativeDefaultValue));
                        }
                        // Alternative limits are only taken when the alternative gives at least
                        // one side. The absent side's null text still goes through StringCleanup
                        // and ParseValue with the type's extremum.
                        if ((alternativePhysicalUnit.MinValue != null || alternativePhysicalUnit.MaxValue != null) && !minMaxValues.ContainsKey(alternativePhysicalUnitDefinition))
                        {
                            var alternativeMinValue = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.MinValue), minValue);
                            var alternativeMaxValue = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.MaxValue), maxValue);
                            minMaxValues.Add(alternativePhysicalUnitDefinition, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, alternativeMinValue, alternativeMaxValue));
                        }

                        if (structureCrcAttribute != null)
                        {
                            // Appended for every matched alternative, including duplicates that
                            // the dictionaries skipped. The id goes through BitConverter and the
                            // default text is encoded raw, with NoneBytes marking absent limits.
                            structureCrcAttribute.StandardValueDefinitionListBytes?.Add((BitConverter.GetBytes(alternativePhysicalUnitDefinition.Id),
                                                                                         Encoding.UTF8.GetBytes(alternativePhysicalUnit.DefaultValue),
                                                                                         alternativePhysicalUnit.MinValue == null ? NoneBytes : Encoding.UTF8.GetBytes(alternativePhysicalUnit.MinValue),
                                                                                         alternativePhysicalUnit.MaxValue == null ? NoneBytes : Encoding.UTF8.GetBytes(alternativePhysicalUnit.MaxValue)));
                        }
                    }
                }

                // The per-unit attributes are added only when at least one unit got an entry.
                if (defaultValues.Any())
                {
                    propertyDefinitionAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValues));
                }

                if (minMaxValues.Any())
                {
                    propertyDefinitionAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minMaxValues));
                }
            }

            // The allowed-values list is read whether or not a physical quantity applies.
            var valueList = xmlInstance.Limitation?.LimitValueList;

            if (valueList != null)
            {
                var validNumericValues = GetValidNumericValues(valueList, dataTypeDefinition);
                // A null result from GetValidNumericValues means no valid-values attribute is
                // added.
                if (validNumericValues != null)
                {
                    propertyDefinitionAttributes.Add(new ValidNumericValuesDefinitionAttribute(validNumericValues));
                }
            }

            // The remaining work goes to CreateParameterDefinition, which receives the attribute
            // list with everything added above and the same CRC attribute.
            return CreateParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, xmlInstance, dataTypeDefinition, componentAddress, axisId, indexer, arrayIndex, isListItem, propertyDefinitionAttributes, structureCrcAttribute);
        }
    }
}
