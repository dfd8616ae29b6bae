/*
 * Builds the parameter definition for a numeric data instance by turning its default value,
 * optional min/max limits, physical unit data and optional list of valid values into property
 * definition attributes, then hands everything to CreateParameterDefinition. Each value text is
 * cleaned and passed to ParseValue together with the type's own minimum, maximum or default.
 * Without a physical quantity the values become plain default and limit attributes; with one, they
 * are keyed by unit definition, starting with the chosen unit and extended by each alternative
 * unit. When a structure CRC attribute is passed in, the raw UTF-8 text of the values and the unit
 * id are also recorded in its byte list.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Properties;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15
{
    public partial class DeviceXmlInterpreterXSD0_15 : DeviceXmlInterpreter
    {
        #region Private Methods

        /// <summary>
        /// Appends to the caller's propertyDefinitionAttributes list in place, so those entries
        /// reach CreateParameterDefinition at the end; when structureCrcAttribute is given, its
        /// byte list is replaced by a fresh one in either branch.
        /// </summary>
        private IParameterDefinition CreateNumericParameterDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition, DataInstance xmlInstance, IDataTypeDefinition dataTypeDefinition, IComponentAddress componentAddress, ushort axisId, ushort indexer, ushort? arrayIndex, bool isListItem, IList<IPropertyDefinitionAttribute> propertyDefinitionAttributes, StructureCrcByteArraysDefinitionAttribute? structureCrcAttribute)
        {
            // These type-level bounds and default are the third argument of every ParseValue call
            // below, and they also fill in a missing bound in the limit attributes.
            var minValue = dataTypeDefinition.MinValueOfTypeDefinition();
            var maxValue = dataTypeDefinition.MaxValueOfTypeDefinition();
            var defaultValue = dataTypeDefinition.DefaultValueOfTypeDefinition();

            // The instance default text is first narrowed to the element for arrayIndex, and only
            // then cleaned for parsing.
            var defaultValueText = DefaultValueArrayIndexInterpretation(xmlInstance.DefaultValue, arrayIndex);
            var floatVersion = StringCleanup(defaultValueText);

            var physicalQuantityDefinition = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDefinition.PhysicalQuantitySymbol);

            var defaultValueParsed = ParseValue(dataTypeDefinition, floatVersion, defaultValue);

            object? minValueParsed = null;
            object? maxValueParsed = null;
            // Bounds the XML leaves out keep the NoneBytes marker in the CRC tuple, so an absent
            // bound is recorded differently from any given text.
            var minValueBytes = NoneBytes;
            var maxValueBytes = NoneBytes;
            // The CRC bytes come from text rather than from the parsed value, so two texts that
            // parse to the same number still give different bytes.
            var defaultValueBytes = System.Text.Encoding.UTF8.GetBytes(GetLastDefaultValueForStructureCrc(xmlInstance, defaultValueText));
            // With no Limitation or no LimitValueArea, both parsed bounds stay null and no main
            // limit attribute is added.
            var limitValueArea = xmlInstance.Limitation?.LimitValueArea;
            if (limitValueArea != null)
            {
                if (limitValueArea.MinValue != null)
                {
                    var minValueFloat = StringCleanup(limitValueArea.MinValue);
                    minValueParsed = ParseValue(dataTypeDefinition, minValueFloat, minValue);
                    minValueBytes = System.Text.Encoding.UTF8.GetBytes(limitValueArea.MinValue);
                }

                if (limitValueArea.MaxValue != null)
                {
                    var maxValueFloat = StringCleanup(limitValueArea.MaxValue);
                    maxValueParsed = ParseValue(dataTypeDefinition, maxValueFloat, maxValue);
                    maxValueBytes = System.Text.Encoding.UTF8.GetBytes(limitValueArea.MaxValue);
                }
            }

            // The branch depends on whether GetPhysicalQuantityDefinition returned a definition
            // for the PhysicalQuantitySymbol.
            if (physicalQuantityDefinition == null)
            {
                // The default attribute is added here even when defaultValueParsed is null, unlike
                // the per-unit path below.
                propertyDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValueParsed));

                if ((minValueParsed != null) || (maxValueParsed != null))
                {
                    // A missing bound is filled with the type's own bound: if only MinValue "10"
                    // is given, the limits become the parsed 10 and the type's maximum.
                    propertyDefinitionAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minValueParsed ?? minValue, maxValueParsed ?? maxValue));
                }

                if (structureCrcAttribute != null)
                {
                    // The first tuple element is empty because no unit applies in this branch.
                    structureCrcAttribute.StandardValueDefinitionListBytes = new() { (Array.Empty<byte>(), defaultValueBytes, minValueBytes, maxValueBytes) };
                }
            }
            else
            {
                propertyDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));

                var defaultValues = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                var limitValues = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

                // The unit whose symbol default value equals the instance's PhysicalUnitSymbol is
                // preferred; if none matches, or the instance gives no unit, the quantity's first
                // unit definition is used.
                var usedUnit = physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, xmlInstance.PhysicalUnit?.PhysicalUnitSymbol)) ?? physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault();
                if (usedUnit != null)
                {
                    propertyDefinitionAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(usedUnit));
                }

                if (structureCrcAttribute != null)
                {
                    // This list is created before the alternative-unit loop, which appends one
                    // tuple to it per accepted alternative unit through the null-conditional call.
                    structureCrcAttribute.StandardValueDefinitionListBytes = new() { ((usedUnit == null) ? Array.Empty<byte>() : BitConverter.GetBytes(usedUnit.Id), defaultValueBytes, minValueBytes, maxValueBytes) };
                }

                if (defaultValueParsed != null)
                {
                    defaultValues.Add(usedUnit!, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValueParsed));
                }

                if ((minValueParsed != null) || (maxValueParsed != null))
                {
                    limitValues.Add(usedUnit!, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minValueParsed ?? minValue, maxValueParsed ?? maxValue));
                }

                // Each alternative unit adds its own default and, when it states any bound, its
                // own limits, keyed by its unit definition.
                if (xmlInstance.PhysicalUnit?.AlternativePhysicalUnitList?.AlternativePhysicalUnit != null)
                {
                    foreach (var alternativePhysicalUnit in xmlInstance.PhysicalUnit.AlternativePhysicalUnitList.AlternativePhysicalUnit)
                    {
                        var physicalUnitDefinition = physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, alternativePhysicalUnit.PhysicalUnitSymbol));
                        // An alternative unit is skipped when its symbol matches no unit of the
                        // quantity, or when that unit already has a default or limit entry, so the
                        // first occurrence wins.
                        if (physicalUnitDefinition == null || defaultValues.ContainsKey(physicalUnitDefinition) || limitValues.ContainsKey(physicalUnitDefinition))
                        {
                            continue;
                        }

                        var altDefaultValueFloat = StringCleanup(alternativePhysicalUnit.DefaultValue);
                        var altDefaultValue = ParseValue(dataTypeDefinition, altDefaultValueFloat, defaultValue);

                        // Two alternative units resolving to the same unit definition, or one
                        // matching usedUnit, were skipped above, so the keys here are new.
                        defaultValues.Add(physicalUnitDefinition!, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, altDefaultValue));

                        // Unlike the main limits, both alternative bounds go through ParseValue
                        // here, with the type's min and max as third arguments, instead of a
                        // missing one being replaced by the null-coalescing operator.
                        if ((alternativePhysicalUnit.MinValue != null) || (alternativePhysicalUnit.MaxValue != null))
                        {
                            var altMinValueFloat = StringCleanup(alternativePhysicalUnit.MinValue);
                            var altMaxValueFloat = StringCleanup(alternativePhysicalUnit.MaxValue);
                            var altMinValue = ParseValue(dataTypeDefinition, altMinValueFloat, minValue);
                            var altMaxValue = ParseValue(dataTypeDefinition, altMaxValueFloat, maxValue);
                            limitValues.Add(physicalUnitDefinition!, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, altMinValue, altMaxValue));
                        }

                        if (structureCrcAttribute != null)
                        {
                            // The alternative default bytes come straight from its DefaultValue
                            // text rather than through GetLastDefaultValueForStructureCrc.
                            structureCrcAttribute.StandardValueDefinitionListBytes?.Add(
                            (
                                BitConverter.GetBytes(physicalUnitDefinition!.Id),
                                System.Text.Encoding.UTF8.GetBytes(alternativePhysicalUnit.DefaultValue),
                                alternativePhysicalUnit.MinValue == null ? NoneBytes : System.Text.Encoding.UTF8.GetBytes(alternativePhysicalUnit.MinValue),
                                alternativePhysicalUnit.MaxValue == null ? NoneBytes : System.Text.Encoding.UTF8.GetBytes(alternativePhysicalUnit.MaxValue)
                           ));
                        }
                    }
                }

                // The combined per-unit attributes are added only when at least one unit
                // contributed an entry.
                if (defaultValues.Any())
                {
                    propertyDefinitionAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValues));
                }

                if (limitValues.Any())
                {
                    propertyDefinitionAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type, limitValues));
                }
            }

            // Valid values are handled the same way with or without a physical quantity and are
            // added only when GetValidNumericValues returns non-null.
            var limitValueList = xmlInstance.Limitation?.LimitValueList;
            if (limitValueList != null)
            {
                var validValues = GetValidNumericValues(limitValueList, dataTypeDefinition);
                if (validValues != null)
                {
                    propertyDefinitionAttributes.Add(new ValidNumericValuesDefinitionAttribute(validValues));
                }
            }

            // All attributes gathered above, plus the possibly updated structure CRC attribute, go
            // into the shared parameter construction.
            return CreateParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, xmlInstance, dataTypeDefinition, componentAddress, axisId, indexer, arrayIndex, isListItem, propertyDefinitionAttributes, structureCrcAttribute);
        }
        #endregion Private Methods
    }
}
