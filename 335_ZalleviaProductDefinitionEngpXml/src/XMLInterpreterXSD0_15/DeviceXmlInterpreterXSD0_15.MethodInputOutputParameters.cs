/*
 * Turns an array of XML input/output data definitions into method parameter definitions, one per
 * entry and in the same order. For each entry the data type is resolved through the
 * interpreted-object provider, and the data element with the same index number supplies array
 * sizes, limits and a default. That default is either a reference to another parameter's address
 * or a literal value, and a literal may be spread over the units of a physical quantity. Each name
 * and description is then extended with translations taken from the language lookup, and the
 * parameter is addressed by its index number.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.Commissioning.Common.Types;
    using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
    using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
    using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
    using Zallevia.ProductDefinition.Helpers;
    using Zallevia.ProductDefinition.Interfaces.Addresses;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition.AdditionalDefinitions;

    public partial class DeviceXmlInterpreterXSD0_15 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Returns an empty list when inputOutputDataDefinitionList is null. When
        /// inputOutputDataList is null or has no entry for an index, that parameter gets no array,
        /// limit or default attributes. It can still get physical quantity and unit attributes,
        /// because those come from the definition itself.
        /// </summary>
        private List<IMethodParameterDefinition> GetInputOutputParameters(ILookup<string, List<VarTranslationItem>> allLanguagesTranslationItems, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, InputOutputDataDefinition[] inputOutputDataDefinitionList, InputOutputData[] inputOutputDataList = null)
        {
            var inputOutputParameterDefinitions = new List<IMethodParameterDefinition>();

            if (inputOutputDataDefinitionList != null)
            {
                foreach (var inputOutputDataDefinition in inputOutputDataDefinitionList)
                {
                    var additionalAttributes = new List<IPropertyDefinitionAttribute>();

                    var dataTypeName = inputOutputDataDefinition.DataTypeName;
                    // A CHAR parameter is looked up as UINT08, so it takes that type's definition,
                    // extrema and parsing.
                    if (dataTypeName == "CHAR")
                    {
                        dataTypeName = "UINT08";
                    }

                    var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);

                    // SingleOrDefault throws if two data entries share one index number. If no
                    // entry matches, the result is null and every later step treats the parameter
                    // as having no extra data.
                    var inputOutputData = inputOutputDataList?.SingleOrDefault(x => x.IndexNumber == inputOutputDataDefinition.IndexNumber);
                    if (inputOutputData?.ArrayDefinition != null && inputOutputData.ArrayDefinition.Length > 0)
                    {
                        // Each array definition adds its own attribute, so several entries or both
                        // kinds can pile up on one parameter. An Item of neither kind adds
                        // nothing.
                        foreach (var arrayDefinition in inputOutputData.ArrayDefinition)
                        {
                            if (arrayDefinition.Item is ArrayDefinitionArray array)
                            {
                                additionalAttributes.Add(new ArraySizePropertyDefinitionAttribute(array.Size));
                            }

                            if (arrayDefinition.Item is ArrayDefinitionArraySizeBinding arrayDefinitionArraySizeBinding)
                            {
                                additionalAttributes.Add(new MethodParameterArraySizeBindingPropertyDefinitionAttribute(arrayDefinitionArraySizeBinding.DataName));
                            }
                        }
                    }

                    // These three values are computed for every parameter, even one with no limits
                    // or default. Each is passed to the ParseValue call for the minimum, maximum
                    // or default respectively.
                    var minValueOfTypeDefinition = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataTypeDefinition);
                    var maxValueOfTypeDefinition = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataTypeDefinition);
                    var defaultOfTypeDefinition = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(dataTypeDefinition);

                    object minValue = null;
                    object maxValue = null;
                    IEnumerable<EnumEntry> validEnumEntries = null;
                    if (inputOutputData?.Limitation != null && inputOutputData.Limitation.Length > 0)
                    {
                        // For an enum type only the first limitation is read, and the loop stops
                        // after it whatever it holds. For other types, limitations without a value
                        // area are passed over, and the first one that has a value area sets the
                        // bounds and ends the loop.
                        foreach (var limitation in inputOutputData?.Limitation)
                        {
                            if (dataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
                            {
                                validEnumEntries = GetValidEnumEntries(limitation, enumDataTypeDefinition);
                                break;
                            }
                            else
                            {
                                if (limitation.LimitValueArea != null)
                                {
                                    // Minimum and maximum are parsed independently, so a missing
                                    // bound stays null and only the given side is limited.
                                    if (limitation.LimitValueArea.MinValue != null)
                                    {
                                        minValue = ParseValue(dataTypeDefinition, StringCleanup(limitation.LimitValueArea.MinValue), minValueOfTypeDefinition);
                                    }

                                    if (limitation.LimitValueArea.MaxValue != null)
                                    {
                                        maxValue = ParseValue(dataTypeDefinition, StringCleanup(limitation.LimitValueArea.MaxValue), maxValueOfTypeDefinition);
                                    }

                                    break;
                                }
                            }
                        }
                    }

                    // An address default takes precedence: when one is present, any literal
                    // default item is ignored and no physical quantity lookup or unit attributes
                    // are made for this parameter.
                    var inputOutputDataDefaultValueAddress = inputOutputData?.Items?.FirstOrDefault(x => x is InputOutputDataDefaultValueAddress) as InputOutputDataDefaultValueAddress;

                    if (inputOutputDataDefaultValueAddress != null)
                    {
                        // Axis, instance number and array index are cast to ushort, so their
                        // values are expected to lie within 0 to 65535.
                        var inputReference = CreateParameterAddress(dataTypeDefinition, (ushort)inputOutputDataDefaultValueAddress.Axis, inputOutputDataDefaultValueAddress.DataId, (ushort)inputOutputDataDefaultValueAddress.InstanceNumber, (ushort)inputOutputDataDefaultValueAddress.ArrayIndex);
                        additionalAttributes.Add(new ReferencedParameterDefaultValueDefinitionAttribute(inputReference));

                        // In this branch enum entries and limits are still attached, but only as
                        // plain attributes with no per-unit form.
                        if (validEnumEntries != null)
                        {
                            additionalAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                        }

                        if (minValue != null || maxValue != null)
                        {
                            additionalAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minValue, maxValue));
                        }
                    }
                    else
                    {
                        object defaultValue = null;
                        InputOutputDataDefaultValuePhysicalUnit physicalUnit = null;

                        // The literal default's unit is kept so that the unit selection below can
                        // match it.
                        var inputOutputDataDefaultValue = inputOutputData?.Items?.FirstOrDefault(x => x is InputOutputDataDefaultValue) as InputOutputDataDefaultValue;
                        if (inputOutputDataDefaultValue != null)
                        {
                            defaultValue = ParseValue(dataTypeDefinition, StringCleanup(inputOutputDataDefaultValue.Value), defaultOfTypeDefinition);
                            physicalUnit = inputOutputDataDefaultValue.PhysicalUnit;
                        }

                        // Without a physical quantity, the default, enum entries and limits are
                        // attached directly to the parameter.
                        var physicalQuantityDefinition = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(inputOutputDataDefinition.PhysicalQuantity);
                        if (physicalQuantityDefinition == null)
                        {
                            if (defaultValue != null)
                            {
                                additionalAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
                            }

                            if (validEnumEntries != null)
                            {
                                additionalAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                            }

                            if (minValue != null || maxValue != null)
                            {
                                additionalAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minValue, maxValue));
                            }
                        }
                        else
                        {
                            additionalAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));

                            var defaultValuePerUnit = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                            var limitValuePerUnit = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

                            // The unit chosen is the first one whose symbol default value equals
                            // the default's unit symbol; otherwise it is the quantity's first
                            // unit. For example, a default given in a symbol not listed for the
                            // quantity falls back to the first unit. With no literal default, only
                            // a unit whose symbol default value is null can match.
                            var selectedUnit = physicalQuantityDefinition?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, physicalUnit?.PhysicalUnitSymbol)) ??
                                              physicalQuantityDefinition?.UnitDefinitions?.FirstOrDefault();

                            if (selectedUnit != null)
                            {
                                additionalAttributes.Add(new GlobalSelectedUnitDefinitionAttribute(selectedUnit, null));
                                additionalAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(selectedUnit));
                            }

                            if (defaultValue != null)
                            {
                                // The main default and the main limits are keyed to selectedUnit,
                                // so they count as values in that unit.
                                defaultValuePerUnit.Add(selectedUnit, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
                            }

                            if (minValue != null || maxValue != null)
                            {
                                limitValuePerUnit.Add(selectedUnit, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minValue, maxValue));
                            }

                            if (physicalUnit?.AlternativePhysicalUnitList?.AlternativePhysicalUnit != null)
                            {
                                // Each alternative unit adds its own default, and its own limits
                                // when it gives at least one bound. A symbol that matches no unit,
                                // or one that repeats selectedUnit or another alternative, is
                                // skipped.
                                foreach (var alternativePhysicalUnit in physicalUnit.AlternativePhysicalUnitList.AlternativePhysicalUnit)
                                {
                                    var globalAlternativeUnit = physicalQuantityDefinition?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, alternativePhysicalUnit.PhysicalUnitSymbol));
                                    if (globalAlternativeUnit == null || defaultValuePerUnit.ContainsKey(globalAlternativeUnit) || limitValuePerUnit.ContainsKey(globalAlternativeUnit))
                                    {
                                        continue;
                                    }
                                    var localDefaultValue = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.DefaultValue), defaultOfTypeDefinition);
                                    defaultValuePerUnit.Add(globalAlternativeUnit, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, localDefaultValue));

                                    if (alternativePhysicalUnit.MinValue != null || alternativePhysicalUnit.MaxValue != null)
                                    {
                                        // Unlike the main limits, both bounds are parsed here even
                                        // when only one is given. The missing side is parsed from
                                        // null with the type's extremum passed along.
                                        var localMinValue = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.MinValue), minValueOfTypeDefinition);
                                        var localMaxValue = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.MaxValue), maxValueOfTypeDefinition);

                                        limitValuePerUnit.Add(globalAlternativeUnit, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, localMinValue, localMaxValue));
                                    }
                                }
                            }

                            // In this branch no plain DefaultValueDefinitionAttribute or
                            // ValidEnumEntriesDefinitionAttribute is added. The default goes only
                            // into the per-unit attribute, and only when at least one unit
                            // received a value.
                            if (defaultValuePerUnit.Any())
                            {
                                additionalAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValuePerUnit));
                            }

                            if (limitValuePerUnit.Any())
                            {
                                additionalAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type, limitValuePerUnit));
                            }
                        }
                    }

                    // The builders start from the untranslated name and description, and each
                    // language's translation is appended to them by the helper.
                    var localizedName = new StringBuilder(inputOutputDataDefinition.Name);
                    var localizedDesc = new StringBuilder(inputOutputDataDefinition.Description);

                    if (allLanguagesTranslationItems != null)
                    {
                        // Each grouping key is treated as the language, and only the first list in
                        // each grouping is searched.
                        foreach (var lanugaeTranslationItem in allLanguagesTranslationItems)
                        {
                            var idCollection = lanugaeTranslationItem.FirstOrDefault();
                            // The match is by identifier suffix: index 3 matches an identifier
                            // ending in ".3" but not one ending in ".13". If no item matches, null
                            // name and description are passed to the helper for that language.
                            var inputOutput = idCollection?.FirstOrDefault(x => x.Identifier.EndsWith($".{inputOutputDataDefinition.IndexNumber}"));
                            LocalizedStringHelper.AppendTranslationToBuilder(localizedName, lanugaeTranslationItem.Key, inputOutput?.Name);
                            LocalizedStringHelper.AppendTranslationToBuilder(localizedDesc, lanugaeTranslationItem.Key, inputOutput?.Description);
                        }
                    }

                    // The parameter is addressed only by its index number, and its attributes stay
                    // in the order in which they were added above.
                    inputOutputParameterDefinitions.Add(new MethodParameterDefinition(dataTypeDefinition, new EngpXmlMethodParameterAddress(inputOutputDataDefinition.IndexNumber), localizedName.ToString(), localizedDesc.ToString(), additionalAttributes));
                }
            }

            // The list holds one definition per input entry, in input order, and no deduplication
            // by index is done.
            return inputOutputParameterDefinitions;
        }
    }
}
