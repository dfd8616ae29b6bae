/*
 * Turns the XML's input/output data definitions into method parameter definitions, one for each
 * definition and in the same order. Each definition is matched by index number to its optional
 * input/output data entry, which supplies array sizes, value limits, enum restrictions and default
 * values. A default comes from one of three places: a referenced parameter address, a constant, or
 * a physical quantity with values for each unit. The parameter's display name and description
 * start from the XML text, and the translations for every language are then appended to them.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition.AdditionalDefinitions;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using InterfacesAddresses = Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent
{
    public partial class DeviceXmlInterpreterCurrent : DeviceXmlInterpreter
    {
        /// <summary>
        /// Builds the attribute list for one parameter in stages: array attributes, then limits,
        /// then the default-value branch, then the localized texts. All per-parameter state is
        /// local, so parameters do not affect each other.
        /// </summary>
        private List<IMethodParameterDefinition> GetInputOutputParameters(
            ILookup<string, List<VarTranslationItem>> allLanguagesTranslationItems,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            InputOutputDataDefinition[] inputOutputDataDefinitionList,
            InputOutputData[] inputOutputDataList)
        {
            var parameterList = new List<IMethodParameterDefinition>();
            // When there are no definitions, the method returns an empty list, not null.
            if (inputOutputDataDefinitionList != null)
            {
                foreach (var inputOutputDataDefinition in inputOutputDataDefinitionList)
                {
                    // create property attributes
                    var propertyAttributes = new List<IPropertyDefinitionAttribute>();

                    // data configuration
                    var dataTypeName = inputOutputDataDefinition.DataTypeName;

                    // CHAR is currently not supported in commissioning framework, temporary fix
                    if (dataTypeName == "CHAR")
                    {
                        dataTypeName = "UINT08";
                    }
                    // Uses the name after the CHAR substitution, so a CHAR parameter gets the
                    // UINT08 type definition and its limits and defaults.
                    var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);

                    // Uses SingleOrDefault, so two data entries with the same index number throw
                    // an InvalidOperationException. No match, or a null data list, gives null, and
                    // only the type-derived values are then used.
                    var inputOutputData = inputOutputDataList?.SingleOrDefault(x => x.IndexNumber == inputOutputDataDefinition.IndexNumber);

                    // Check Only if Array Size is mentioned in the engp file.
                    if (inputOutputData?.ArrayDefinition != null && inputOutputData.ArrayDefinition.Length > 0)
                    {
                        // Every array entry is processed. A fixed size adds an
                        // ArraySizePropertyDefinitionAttribute, and a size binding adds an
                        // attribute that names the data holding the size. Several entries
                        // therefore add several attributes.
                        foreach (var arrayDefinitionArray in inputOutputData.ArrayDefinition)
                        {
                            // add attributes for arrays
                            if (arrayDefinitionArray.Item is ArrayDefinitionArray arraySize)
                            {
                                propertyAttributes.Add(new ArraySizePropertyDefinitionAttribute(arraySize.Size));
                            }

                            var arrayBindingValue = arrayDefinitionArray.Item as ArrayDefinitionArraySizeBinding;
                            if (arrayBindingValue != null)
                            {
                                propertyAttributes.Add(new MethodParameterArraySizeBindingPropertyDefinitionAttribute(arrayBindingValue.DataName));
                            }
                        }

                    }

                    // value limitations
                    var minValue = dataTypeDefinition.MinValueOfTypeDefinition();
                    // The type-wide minimum, maximum and default go to ParseValue with each
                    // cleaned string. They are the third argument of the matching ParseValue call
                    // in every branch below.
                    var maxValue = dataTypeDefinition.MaxValueOfTypeDefinition();
                    var scalarDefaultValue = dataTypeDefinition.DefaultValueOfTypeDefinition();
                    // These three stay null unless a limitation sets them. The later branches test
                    // for null to decide whether to add limit or enum attributes at all.
                    object limitMinValue = null;
                    object limitMaxValue = null;
                    IEnumerable<EnumEntry> validEnumEntries = null;

                    if (inputOutputData?.Limitation != null && inputOutputData != null && inputOutputData.Limitation.Length > 0)
                    {
                        foreach (var limitation in inputOutputData.Limitation)
                        {
                            // The data type never changes inside the loop. For an enum type, only
                            // the first limitation is ever read and turned into valid enum
                            // entries, and any value range is ignored.
                            var enumDataTypeDefinition = dataTypeDefinition as IEnumDataTypeDefinition;
                            if (enumDataTypeDefinition != null)
                            {
                                validEnumEntries = GetValidEnumEntries(limitation, enumDataTypeDefinition);
                                break;
                            }
                              
                            // For non-enum types, limitations without a value area are skipped.
                            // The first one that has a value area sets min and/or max and ends the
                            // loop. A missing bound stays null.
                            if (limitation.LimitValueArea != null)
                            {
                                if (limitation.LimitValueArea.MinValue != null)
                                {
                                    limitMinValue = ParseValue(dataTypeDefinition, StringCleanup(limitation.LimitValueArea.MinValue), minValue);
                                }
                                if (limitation.LimitValueArea.MaxValue != null)
                                {
                                    limitMaxValue = ParseValue(dataTypeDefinition, StringCleanup(limitation.LimitValueArea.MaxValue), maxValue);
                                }
                                break;
                            }
                        }
                    }

                    // Takes the first default-value-address item, if any. This branch excludes the
                    // constant/physical-quantity branch, so a referenced default never gets unit
                    // or quantity attributes.
                    var defaultValueAddress = inputOutputData?.Items?.FirstOrDefault(x => x is InputOutputDataDefaultValueAddress) as InputOutputDataDefaultValueAddress;
                    if (defaultValueAddress != null)
                    {
                        // The default value is provided by a parameter located at the given address
                        var parameterAddress = CreateParameterAddress(dataTypeDefinition, (ushort)defaultValueAddress.Axis, defaultValueAddress.DataId, (ushort)defaultValueAddress.InstanceNumber, (ushort)defaultValueAddress.ArrayIndex);
                        propertyAttributes.Add(new ReferencedParameterDefaultValueDefinitionAttribute(parameterAddress));

                        // The enum and limit attributes are added here and again in the
                        // no-quantity case below, because each default-value branch builds its own
                        // attributes.
                        if (validEnumEntries != null)
                        {
                            propertyAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                        }
                        if (limitMinValue != null || limitMaxValue != null)
                        {
                            propertyAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, limitMinValue, limitMaxValue));
                        }
                    }
                    else
                    {
                        // The default value is constant or given by the phys. quantity of a unit
                        object defaultValue = null;
                        // The physical unit is read only from the constant default-value item.
                        // Without that item there is no unit symbol and no alternative units.
                        InputOutputDataDefaultValuePhysicalUnit physicalUnit = null;
                        
                        var defaultValueSpecification = inputOutputData?.Items?.FirstOrDefault(x => x is InputOutputDataDefaultValue) as InputOutputDataDefaultValue;
                        if (defaultValueSpecification != null)
                        {
                            defaultValue = ParseValue(dataTypeDefinition, StringCleanup(defaultValueSpecification.Value), scalarDefaultValue);
                            physicalUnit = defaultValueSpecification.PhysicalUnit;
                        }

                        // Check if a quantity is available for this value
                        var physicalQuantity = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(inputOutputDataDefinition.PhysicalQuantity);
                        // Without a physical quantity, the default value, enum entries and limits
                        // become plain, unit-independent attributes.
                        if (physicalQuantity == null)
                        {
                            if (defaultValue != null)
                            {
                                propertyAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
                            }

                            if (validEnumEntries != null)
                            {
                                propertyAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                            }
                            if (limitMinValue != null || limitMaxValue != null)
                            {
                                propertyAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, limitMinValue, limitMaxValue));
                            }
                        }
                        else
                        {
                            // Quantity available
                            propertyAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantity));
                            
                            // Default values and limits are keyed by unit definition. Each unit
                            // gets at most one entry in each dictionary, and the first entry
                            // written for a unit wins.
                            var defaultValues = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                            var valueLimits = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

                            // read default unit from file and get definition from quantity
                            var defaultUnit = physicalQuantity?.UnitDefinitions?
                                .FirstOrDefault(x => Equals(x.Symbol.DefaultValue, physicalUnit?.PhysicalUnitSymbol));
                            if (defaultUnit == null)
                            {
                                // no default unit found, take first in available list
                                defaultUnit = physicalQuantity?.UnitDefinitions?.FirstOrDefault();
                            }

                            // The chosen unit becomes both the globally selected unit and the
                            // quantity's default unit.
                            if (defaultUnit != null)
                            {
                                propertyAttributes.Add(new GlobalSelectedUnitDefinitionAttribute(defaultUnit));
                                propertyAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnit));
                            }

                            // the only default value
                            if (defaultValue != null)
                            {
                                // The constant default value belongs to the default unit. It is
                                // added before the alternative units, so an alternative unit with
                                // the same symbol is skipped later.
                                defaultValues.Add(defaultUnit, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
                            }

                            // the only value limits
                            if (limitMinValue != null || limitMaxValue != null)
                            {
                                // The limits from the limitation section also belong to the
                                // default unit. For example, a limit of 0..100 in default unit
                                // "mm" blocks a later alternative "mm" entry.
                                valueLimits.Add(defaultUnit, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, limitMinValue, limitMaxValue));
                            }

                            // alternative physical units => "normal" default values and value limits in those units
                            if (physicalUnit?.AlternativePhysicalUnitList?.AlternativePhysicalUnit != null)
                            {
                                foreach (var alternativePhysicalUnit in physicalUnit.AlternativePhysicalUnitList.AlternativePhysicalUnit)
                                {
                                    // The alternative unit is matched by symbol against the
                                    // quantity's unit definitions. Units that are not defined or
                                    // already have an entry are skipped.
                                    var physicalUnitDefinition = physicalQuantity?.UnitDefinitions?
                                        .FirstOrDefault(x => Equals(x.Symbol.DefaultValue, alternativePhysicalUnit.PhysicalUnitSymbol));
                                    // A unit that already has a default value or a limit is
                                    // skipped completely. This keeps the Add calls below from
                                    // throwing on a duplicate key.
                                    if (physicalUnitDefinition == null || defaultValues.ContainsKey(physicalUnitDefinition) || valueLimits.ContainsKey(physicalUnitDefinition))
                                    {
                                        continue;
                                    }

                                    // default value
                                    var altDefaultValue = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.DefaultValue), scalarDefaultValue);
                                    defaultValues.Add(
                                        physicalUnitDefinition,
                                        new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, altDefaultValue));

                                    // value limits
                                    if (alternativePhysicalUnit.MinValue != null || alternativePhysicalUnit.MaxValue != null)
                                    {
                                        var altMinValue = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.MinValue), minValue);
                                        var altMaxValue = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.MaxValue), maxValue);
                                        valueLimits.Add(
                                            physicalUnitDefinition,
                                            new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, altMinValue, altMaxValue));
                                    } 
                                }
                            }

                            // add default values and value limits to property definition
                            if (defaultValues.Any())
                            {
                                propertyAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValues));
                            }
                            if (valueLimits.Any())
                            {
                                propertyAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type, valueLimits));
                            }
                        }
                    }

                    // The builders start with the XML name and description. Each language then
                    // appends its translation through the helper, keyed by the language in the
                    // lookup.
                    var displayName = new System.Text.StringBuilder(inputOutputDataDefinition.Name);
                    var displayDescription = new System.Text.StringBuilder(inputOutputDataDefinition.Description);
                    if (allLanguagesTranslationItems != null)
                    {
                        // Only the first item list in each language group is searched.
                        foreach (var translationItems in allLanguagesTranslationItems)
                        {
                            var translationItemLanguage = translationItems.FirstOrDefault();
                            // Matches by identifier suffix: index number 3 matches
                            // "Method.Param.3" but not "Method.Param.13". The first matching item
                            // is used.
                            var translationItem = translationItemLanguage?.FirstOrDefault(x => x.Identifier.EndsWith(string.Format(@".{0}", inputOutputDataDefinition.IndexNumber)));
                            LocalizedStringHelper.AppendTranslationToBuilder(displayName, translationItems.Key, translationItem?.Name);
                            LocalizedStringHelper.AppendTranslationToBuilder(displayDescription, translationItems.Key, translationItem?.Description);
                        }
                    }
                    // The parameter's address holds only the index number. The type is the one
                    // resolved above, so for CHAR it is the UINT08 definition.
                    parameterList.Add(new MethodParameterDefinition(dataTypeDefinition, 
                        new EngpXmlMethodParameterAddress(inputOutputDataDefinition.IndexNumber),
                        displayName.ToString(),
                        displayDescription.ToString(),
                        propertyAttributes));
                }
            }

            // Holds one entry for each definition, in input order.
            return parameterList;
        }
    }
}
