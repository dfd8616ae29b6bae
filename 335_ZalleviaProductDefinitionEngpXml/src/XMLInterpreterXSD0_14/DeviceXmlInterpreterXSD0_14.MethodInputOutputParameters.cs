/*
 * Turns the input/output parameter definitions of a method, read from the device XML, into method
 * parameter definition objects for this part of the partial interpreter class. For each
 * definition, the data type is resolved through the interpreted object provider. The runtime data
 * entry with the same index number then adds array sizes, limits, default values and physical
 * units as attributes. Translation tables add localized names and descriptions. The returned list
 * keeps the order of the definition array, and each parameter is addressed by its index number.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition.AdditionalDefinitions;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14
{
    public partial class DeviceXmlInterpreterXSD0_14 : DeviceXmlInterpreter
    {
        #region *** MethodDefinitionInterpretation ***

        /// <summary>
        /// Builds one parameter definition per entry of inputOutputDataDefinitionList, in array
        /// order, and returns an empty list when that array is null. inputOutputDataList is
        /// optional. Array, limit and default attributes come only from a matched data entry. The
        /// physical quantity link and unit attributes can still be produced from the definition
        /// alone, because that branch runs even when no data entry matches.
        /// </summary>
        private List<IMethodParameterDefinition> GetInputOutputParameters(
            ILookup<string, List<VarTranslationItem>> allLanguagesTranslationItems,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            InputOutputDataDefinition[] inputOutputDataDefinitionList, InputOutputData[] inputOutputDataList = null)
        {
            var inputOutputDataDefinitionParameterList = new List<IMethodParameterDefinition>();
            if (inputOutputDataDefinitionList is not null)
            {
                foreach (var inputOutputDataDefinition in inputOutputDataDefinitionList)
                {
                    // Collects this parameter's attributes in the order they are found: array
                    // attributes first, then default, limit, quantity and unit attributes. The
                    // list is passed into the MethodParameterDefinition at the end of the loop
                    // body.
                    var attributes = new List<IPropertyDefinitionAttribute>();

                    string dataTypeName = inputOutputDataDefinition.DataTypeName;
                    // A CHAR parameter is resolved with the UINT08 type definition instead, so its
                    // extrema, default and value parsing below all follow that type.
                    if (dataTypeName == "CHAR")
                    {
                        dataTypeName = "UINT08";
                    }
                    var dataTypeDefinition =
                        engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);
                    // Data entries are paired with definitions by IndexNumber. SingleOrDefault
                    // gives null when no entry matches, which skips the array, limit and literal
                    // default handling. It throws InvalidOperationException when two entries share
                    // the same index number.
                    var inputOutputData =
                        inputOutputDataList?.SingleOrDefault(x => x.IndexNumber == inputOutputDataDefinition.IndexNumber);

                    // Each array definition item adds either a fixed size attribute or a size
                    // binding that carries the bound DataName. Items of any other kind add
                    // nothing. Several items add several attributes, in their XML order.
                    if (inputOutputData?.ArrayDefinition != null && inputOutputData.ArrayDefinition.Length > 0)
                    {
                        foreach (var arrayDefinition in inputOutputData.ArrayDefinition)
                        {
                            if (arrayDefinition.Item is ArrayDefinitionArray arrayDefinitionArray)
                            {
                                attributes.Add(new ArraySizePropertyDefinitionAttribute(arrayDefinitionArray.Size));
                            }
                            if (arrayDefinition.Item is ArrayDefinitionArraySizeBinding arrayDefinitionArraySizeBinding)
                            {
                                attributes.Add(new MethodParameterArraySizeBindingPropertyDefinitionAttribute(
                                                                                                              arrayDefinitionArraySizeBinding.DataName));
                            }
                        }
                    }

                    // The type's minimum, maximum and default are computed once per parameter.
                    // Each is handed to ParseValue together with the matching text below: minimum
                    // with minimum texts, maximum with maximum texts, and default with default
                    // texts.
                    var minValue =
                        DataTypeExtremaValueHelper
                            .MinValueOfTypeDefinition(dataTypeDefinition);
                    var maxValue =
                        DataTypeExtremaValueHelper
                            .MaxValueOfTypeDefinition(dataTypeDefinition);
                    var defaultValue =
                        DataTypeExtremaValueHelper
                            .DefaultValueOfTypeDefinition(dataTypeDefinition);
                    // These stay null unless a limitation supplies them. A limits attribute is
                    // added later when at least one side is set, and it carries null for the side
                    // that was not given.
                    object minValueOfLimitation = null;
                    object maxValueOfLimitation = null;
                    IEnumerable<EnumEntry> validEnumEntries = null;
                    if (inputOutputData?.Limitation != null && inputOutputData?.Limitation.Length > 0)
                    {
                        foreach (var limitation in inputOutputData.Limitation)
                        {
                            // For an enum type, only the first limitation is read, whatever its
                            // item kind. It yields the allowed enum entries, and no numeric limits
                            // are set.
                            if (dataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
                            {
                                validEnumEntries = GetValidEnumEntries(limitation, enumDataTypeDefinition);
                                break;
                            }

                            // For other types, the first LimitValueArea ends the loop, and
                            // limitations of other kinds before it are passed over. Example: a
                            // minimum of "0" with no maximum sets only minValueOfLimitation, so
                            // the later limits attribute carries null as its maximum.
                            if (limitation.Item is LimitationLimitValueArea limitValueArea)
                            {
                                if (limitValueArea.MinValue != null)
                                {
                                    minValueOfLimitation = ParseValue(dataTypeDefinition,
                                                                      StringCleanup(limitValueArea.MinValue),
                                                                      minValue);
                                }

                                if (limitValueArea.MaxValue == null)
                                {
                                    break;
                                }

                                maxValueOfLimitation = ParseValue(dataTypeDefinition,
                                                                  StringCleanup(limitValueArea.MaxValue),
                                                                  maxValue);
                                break;
                            }
                        }
                    }

                    // A default given as the address of another parameter takes precedence over a
                    // literal default. When it is present, no literal default, physical quantity
                    // or unit attributes are produced for this parameter. The enum entries and
                    // scalar limits found above are still attached. The axis, instance number and
                    // array index are cast to ushort for CreateParameterAddress.
                    if (inputOutputData?.Items?.FirstOrDefault(x => x is InputOutputDataDefaultValueAddress)
                            is InputOutputDataDefaultValueAddress defaultValueData)
                    {
                        var referencedParameterAddress =
                            CreateParameterAddress(dataTypeDefinition, (ushort)defaultValueData.Axis,
                                                   defaultValueData.DataId, (ushort)defaultValueData.InstanceNumber,
                                                   (ushort)defaultValueData.ArrayIndex);
                        attributes.Add(new ReferencedParameterDefaultValueDefinitionAttribute(
                                                                                              referencedParameterAddress));

                        if (validEnumEntries != null)
                        {
                            attributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                        }

                        if (minValueOfLimitation != null || maxValueOfLimitation != null)
                        {
                            attributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
                                               minValueOfLimitation, maxValueOfLimitation));
                        }
                    }
                    else
                    {
                        // Without a literal default, value stays null, so no default attribute is
                        // added. physicalUnit also stays null, which makes the global unit fall
                        // back to the quantity's first unit.
                        object value = null;
                        InputOutputDataDefaultValuePhysicalUnit physicalUnit = null;
                        if (inputOutputData?.Items?.FirstOrDefault(x => x is InputOutputDataDefaultValue)
                                is InputOutputDataDefaultValue defaultValidValue)
                        {
                            value = ParseValue(dataTypeDefinition, StringCleanup(defaultValidValue.Value),
                                               defaultValue);
                            physicalUnit = defaultValidValue.PhysicalUnit;
                        }

                        // The physical quantity comes from the definition, not from the data
                        // entry. When the provider returns null, the parameter gets plain scalar
                        // default, enum and limit attributes. Otherwise, defaults and limits are
                        // keyed by physical unit.
                        var physicalQuantityDefinition =
                            engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(
                                                                                           inputOutputDataDefinition
                                                                                              .PhysicalQuantity);
                        if (physicalQuantityDefinition is null)
                        {
                            if (value != null)
                            {
                                attributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, value));
                            }

                            if (validEnumEntries != null)
                            {
                                attributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                            }

                            if (minValueOfLimitation != null || maxValueOfLimitation != null)
                            {
                                attributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
                                                   minValueOfLimitation, maxValueOfLimitation));
                            }
                        }
                        else
                        {
                            // Links the parameter to its physical quantity. Per-unit defaults and
                            // limits are collected into the two dictionaries below and attached
                            // only at the end.
                            attributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));

                            var quantityDefaultValues = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                            var quantityLimitValues = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

                            // Picks the unit whose symbol default equals the literal default's
                            // unit symbol, and otherwise the quantity's first unit. Example: with
                            // units "m" and "mm" and a default given in "mm", the global unit is
                            // "mm". With no unit on the default, or an unknown symbol, it is "m".
                            var globalUnitDefinition =
                                physicalQuantityDefinition?.UnitDefinitions
                                                          ?.FirstOrDefault(
                                                                           x => Equals(x.Symbol.DefaultValue,
                                                                                       physicalUnit?.PhysicalUnitSymbol))
                                ?? physicalQuantityDefinition?.UnitDefinitions?.FirstOrDefault();

                            if (globalUnitDefinition != null)
                            {
                                // The same unit is recorded both as the selected unit and as the
                                // quantity's default unit. The selected unit attribute is given
                                // null as its second argument.
                                attributes.Add(
                                               new GlobalSelectedUnitDefinitionAttribute(globalUnitDefinition, null));
                                attributes.Add(
                                               new QuantityDefaultPhysicalUnitDefinitionAttribute(
                                                                                                  globalUnitDefinition));
                            }

                            // The literal default and the limits parsed earlier belong to the
                            // global unit. Because they are inserted before any alternative, the
                            // global unit's entries are the ones that stay in the dictionaries.
                            if (value != null)
                            {
                                quantityDefaultValues.Add(globalUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, value));
                            }

                            if (minValueOfLimitation != null || maxValueOfLimitation != null)
                            {
                                quantityLimitValues.Add(globalUnitDefinition, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minValueOfLimitation,
                                                                                  maxValueOfLimitation));
                            }

                            if (physicalUnit?.AlternativePhysicalUnitList?.AlternativePhysicalUnit != null)
                            {
                                foreach (var alternativePhysicalUnit in physicalUnit
                                                                       .AlternativePhysicalUnitList
                                                                       .AlternativePhysicalUnit)
                                {
                                    // An alternative unit whose symbol is not among the quantity's
                                    // units is skipped. If the alternative repeats the global unit
                                    // or another alternative, the entry already present is kept.
                                    var selectedPhysicalUnitDefinition =
                                        physicalQuantityDefinition
                                       ?.UnitDefinitions
                                       ?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue,
                                                                    alternativePhysicalUnit.PhysicalUnitSymbol));
                                    if (selectedPhysicalUnitDefinition == null)
                                    {
                                        continue;
                                    }

                                    // The alternative's default text is parsed with the type's
                                    // default value before the duplicate check. Its result is
                                    // stored only when this unit has no default yet.
                                    var defaultValueAlternativeUnit =
                                        ParseValue(dataTypeDefinition,
                                                   StringCleanup(alternativePhysicalUnit.DefaultValue),
                                                   defaultValue);

                                    if (!quantityDefaultValues.ContainsKey(selectedPhysicalUnitDefinition))
                                    {
                                        quantityDefaultValues.Add(selectedPhysicalUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValueAlternativeUnit));
                                    }

                                    // A limit pair is added for an alternative only when it states
                                    // at least one bound and its unit has no limits yet. Unlike
                                    // the global unit, a missing bound here is still passed to
                                    // ParseValue, together with the type's minimum or maximum.
                                    if ((alternativePhysicalUnit.MinValue != null ||
                                         alternativePhysicalUnit.MaxValue != null) &&
                                        !quantityLimitValues.ContainsKey(selectedPhysicalUnitDefinition))
                                    {
                                        var minValueAlternativeUnit =
                                            ParseValue(dataTypeDefinition,
                                                       StringCleanup(alternativePhysicalUnit.MinValue), minValue);
                                        var maxValueAlternativeUnit =
                                            ParseValue(dataTypeDefinition,
                                                       StringCleanup(alternativePhysicalUnit.MaxValue), maxValue);
                                        quantityLimitValues.Add(selectedPhysicalUnitDefinition,
                                                                new ScalarValueLimitsDefinitionAttribute(
                                                                                                         dataTypeDefinition
                                                                                                            .Type,
                                                                                                         minValueAlternativeUnit,
                                                                                                         maxValueAlternativeUnit));
                                    }
                                }
                            }

                            // The per-unit maps become attributes only when they hold at least one
                            // entry. For example, a quantity parameter with no default and no
                            // limits gets only the link and unit attributes.
                            if (quantityDefaultValues.Any())
                            {
                                attributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type, quantityDefaultValues));
                            }
                            if (quantityLimitValues.Any())
                            {
                                attributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type, quantityLimitValues));
                            }
                        }
                    }

                    // The builders start with the untranslated name and description from the XML.
                    // Each language group then appends its text through LocalizedStringHelper
                    // under that group's key.
                    var nameBuilder = new StringBuilder(inputOutputDataDefinition.Name);
                    var descriptionBuilder = new StringBuilder(inputOutputDataDefinition.Description);
                    if (allLanguagesTranslationItems is not null)
                    {
                        foreach (var translationItemsForALanguage in allLanguagesTranslationItems)
                        {
                            // Only the first item list in each language group is searched. A match
                            // is an identifier ending in a dot followed by the index number: index
                            // 3 matches "Start.3" but not "Start.13". Without a match, null texts
                            // are handed to the helper for that language.
                            var translationForThisParameter =
                                translationItemsForALanguage.FirstOrDefault()
                                                           ?.FirstOrDefault(
                                                                            x => x.Identifier.EndsWith(string.Format(".{0}",
                                                                                                                     inputOutputDataDefinition
                                                                                                                        .IndexNumber)));

                            LocalizedStringHelper.AppendTranslationToBuilder(nameBuilder, translationItemsForALanguage.Key,
                                                                             translationForThisParameter?.Name);
                            LocalizedStringHelper.AppendTranslationToBuilder(descriptionBuilder,
                                                                             translationItemsForALanguage.Key,
                                                                             translationForThisParameter?.Description);
                        }
                    }

                    // The address is built from the same index number that paired the data entry
                    // and the translations, so it identifies the parameter within its method.
                    inputOutputDataDefinitionParameterList.Add(
                                                               new MethodParameterDefinition(dataTypeDefinition,
                                                                   new EngpXmlMethodParameterAddress(
                                                                                                     inputOutputDataDefinition
                                                                                                        .IndexNumber),
                                                                   nameBuilder.ToString(),
                                                                   descriptionBuilder.ToString(),
                                                                   attributes));
                }
            }

            // The list holds one entry per definition, in input order, or is empty when no
            // definitions were given.
            return inputOutputDataDefinitionParameterList;
        }

        #endregion
    }
}
