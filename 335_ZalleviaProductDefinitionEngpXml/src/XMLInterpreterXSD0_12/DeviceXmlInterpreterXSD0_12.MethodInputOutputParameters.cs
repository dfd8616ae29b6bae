/*
 * Builds method parameter definitions from a list of input/output data definitions, pairing each
 * with the optional extra data whose index number matches and with per-language translations. For
 * each definition it resolves the data type through the interpreted-object provider, then collects
 * attributes in order: array sizes or size bindings, then the default value (either a reference to
 * another parameter's address or a parsed literal), value limits or valid enum entries, and unit
 * data when a physical quantity is defined. Names and descriptions are built from the definition's
 * own text with each language's translation appended. The result keeps the order of the input
 * definitions.
 */
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition.AdditionalDefinitions;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12
{
    public partial class DeviceXmlInterpreterXSD0_12 : DeviceXmlInterpreter
    {
        /// <summary>
        /// The definitions array drives the loop and the optional data array only adds detail, so a
        /// definition with no matching data entry still yields a parameter with just its type,
        /// address, name and description. A null translation lookup leaves names and descriptions
        /// untranslated.
        /// </summary>
        private List<IMethodParameterDefinition> GetInputOutputParameters(ILookup<string, List<VarTranslationItem>> allLanguagesTranslationItems, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, InputOutputDataDefinition[] inputOutputDataDefinitionList, InputOutputData[] inputOutputDataList = null)
        {
            var parameters = new List<IMethodParameterDefinition>();
            // A null definitions array returns an empty list rather than null.
            if (inputOutputDataDefinitionList != null)
            {
                foreach (InputOutputDataDefinition inputOutputDataDefinition in inputOutputDataDefinitionList)
                {
                    // One attribute list per parameter; the order in which attributes are added
                    // below is the order the parameter receives them.
                    var propertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();

                    string dataTypeName = inputOutputDataDefinition.DataTypeName;
                    // The type name is rewritten before lookup, so a "CHAR" parameter is resolved
                    // as the "UINT08" type definition.
                    if (dataTypeName == "CHAR")
                    {
                        dataTypeName = "UINT08";
                    }

                    IDataTypeDefinition dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);
                    // SingleOrDefault throws if two data entries share this index number, gives
                    // null if none does, and the null-conditional gives null when no data array
                    // was passed.
                    var inputOutputData = inputOutputDataList?.SingleOrDefault(x => x.IndexNumber == inputOutputDataDefinition.IndexNumber);

                    // Each array-definition container may hold either a fixed size or a binding to
                    // another data item by name; both checks run, and an item of any other kind
                    // adds nothing.
                    if (inputOutputData?.ArrayDefinition != null && inputOutputData.ArrayDefinition.Length > 0)
                    {
                        foreach (var arrayDefinitionContainer in inputOutputData.ArrayDefinition)
                        {
                            if (arrayDefinitionContainer.Item is ArrayDefinitionArray arrayDefinition)
                            {
                                propertyDefinitionAttributes.Add(new ArraySizePropertyDefinitionAttribute(arrayDefinition.Size));
                            }

                            if (arrayDefinitionContainer.Item is ArrayDefinitionArraySizeBinding arraySizeBinding)
                            {
                                // The binding stores only the bound data's name, so the array
                                // length is taken from that other parameter instead of a fixed
                                // size.
                                propertyDefinitionAttributes.Add(new MethodParameterArraySizeBindingPropertyDefinitionAttribute(arraySizeBinding.DataName));
                            }
                        }
                    }

                    // The type's own minimum, maximum and default are passed to every ParseValue
                    // call below alongside the text being parsed, for both the main and the
                    // alternative-unit values.
                    var minValue = dataTypeDefinition.MinValueOfTypeDefinition();
                    var maxValue = dataTypeDefinition.MaxValueOfTypeDefinition();
                    var defaultValue = dataTypeDefinition.DefaultValueOfTypeDefinition();

                    // These stay null unless a limitation sets them, and the null checks further
                    // down use that to decide whether any limit or enum attribute is added at all.
                    object parsedMinValue = null;
                    object parsedMaxValue = null;
                    IEnumerable<EnumEntry> validEnumEntries = null;
                    // Only one limitation is ever used: for an enum type the first limitation
                    // gives the valid entries, otherwise the first value-area limitation gives min
                    // and max. Limitations of other kinds before it are passed over.
                    if (inputOutputData?.Limitation != null)
                    {
                        foreach (var inputOutputLimitation in inputOutputData.Limitation)
                        {
                            if (dataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
                            {
                                validEnumEntries = GetValidEnumEntries(inputOutputLimitation, enumDataTypeDefinition);
                                break;
                            }

                            // Min and max are parsed independently, so a value area with only a
                            // maximum leaves parsedMinValue null and still counts as a limit
                            // below.
                            if (inputOutputLimitation.Item is LimitationLimitValueArea limitValueArea)
                            {
                                if (limitValueArea.MinValue != null)
                                    parsedMinValue = ParseValue(
                                        dataTypeDefinition,
                                        StringCleanup(limitValueArea.MinValue),
                                        minValue);
                                if (limitValueArea.MaxValue != null)
                                    parsedMaxValue = ParseValue(
                                        dataTypeDefinition,
                                        StringCleanup(limitValueArea.MaxValue),
                                        maxValue);
                                break;
                            }
                        }
                    }

                    // A default given as an address takes priority: when present, any literal
                    // default and any physical quantity handling in the else branch are skipped
                    // for this parameter.
                    InputOutputDataDefaultValueAddress addressDefaultValue =
                        inputOutputData?.Items?.FirstOrDefault(x => x is InputOutputDataDefaultValueAddress) as InputOutputDataDefaultValueAddress;
                    if (addressDefaultValue != null)
                    {
                        // The axis, instance number and array index are narrowed to ushort for the
                        // address, together with the data id and the parameter's own type
                        // definition.
                        var referencedParameterAddress = DeviceXmlInterpreter.CreateParameterAddress(dataTypeDefinition, (ushort)addressDefaultValue.Axis, addressDefaultValue.DataId,
                           (ushort)addressDefaultValue.InstanceNumber, (ushort)addressDefaultValue.ArrayIndex);

                        propertyDefinitionAttributes.Add(
                            new ReferencedParameterDefaultValueDefinitionAttribute(referencedParameterAddress));

                        // In this branch the enum entries and limits are added after the
                        // referenced default, with no physical quantity link or unit attributes.
                        if (validEnumEntries != null)
                        {
                            propertyDefinitionAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                        }

                        if (parsedMinValue != null || parsedMaxValue != null)
                        {
                            propertyDefinitionAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, parsedMinValue, parsedMaxValue));
                        }
                    }
                    else
                    {
                        // Stays null when no literal default is given, which later suppresses the
                        // default-value attributes in both sub-branches.
                        object parsedDefaultValue = null;

                        InputOutputDataDefaultValuePhysicalUnit defaultValuePhysicalUnit = null;
                        // The unit attached to the literal default is kept separately because it
                        // chooses the selected unit and lists the alternative units below.
                        InputOutputDataDefaultValue defaultValue1 = inputOutputData?.Items?.FirstOrDefault(x => x is InputOutputDataDefaultValue) as InputOutputDataDefaultValue;
                        if (defaultValue1 != null)
                        {
                            parsedDefaultValue = ParseValue(dataTypeDefinition,
                                StringCleanup(defaultValue1.Value), defaultValue);
                            defaultValuePhysicalUnit = defaultValue1.PhysicalUnit;
                        }


                        // Whether the definition names a known physical quantity decides between
                        // plain scalar attributes and unit-aware attributes.
                        var physicalQuantityDefinition =
                            engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(inputOutputDataDefinition
                                .PhysicalQuantity);
                        // Without a quantity, the default, enum entries and limits are added as
                        // plain attributes in that order.
                        if (physicalQuantityDefinition == null)
                        {
                            if (parsedDefaultValue != null)
                            {
                                propertyDefinitionAttributes.Add(
                                    new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, parsedDefaultValue));
                            }

                            if (validEnumEntries != null)
                            {
                                propertyDefinitionAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                            }

                            if (parsedMinValue != null || parsedMaxValue != null)
                            {
                                propertyDefinitionAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, parsedMinValue, parsedMaxValue));
                            }
                        }
                        else
                        {
                            // With a quantity, valid enum entries are not added; defaults and
                            // limits go into per-unit maps instead of plain attributes.
                            propertyDefinitionAttributes.Add(
                                new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));

                            // Both maps are keyed by unit definition, so each unit holds at most
                            // one default and one limit pair.
                            Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>
                                alternativeDefaultValueSet = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();

                            Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>
                                alternativeMinMaxValueSet = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

                            // The selected unit is the one whose symbol equals the default value's
                            // unit symbol, or the quantity's first unit if none matches or no unit
                            // was given. For example, a default given in a symbol the quantity
                            // lacks falls back to its first unit.
                            var selectedEuPhysicalUnit =
                                physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x =>
                                    Equals(x.Symbol.DefaultValue, defaultValuePhysicalUnit?.PhysicalUnitSymbol)) ??
                                physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault();
                            // The selected unit is added both as the global selection, with null
                            // as the second argument, and as the quantity's default unit; with no
                            // units at all neither attribute is added.
                            if (selectedEuPhysicalUnit != null)
                            {
                                propertyDefinitionAttributes.Add(
                                    new GlobalSelectedUnitDefinitionAttribute(selectedEuPhysicalUnit, null));
                                propertyDefinitionAttributes.Add(
                                    new QuantityDefaultPhysicalUnitDefinitionAttribute(selectedEuPhysicalUnit));
                            }


                            // The main default and limits are stored under the selected unit
                            // first, so an alternative with the same symbol cannot replace them.
                            if (parsedDefaultValue != null)
                            {
                                alternativeDefaultValueSet.Add(selectedEuPhysicalUnit,
                                    new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, parsedDefaultValue));
                            }

                            if (parsedMinValue != null || parsedMaxValue != null)
                            {
                                alternativeMinMaxValueSet.Add(selectedEuPhysicalUnit,
                                    new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, parsedMinValue,
                                        parsedMaxValue));
                            }

                            // Alternatives are only read from the literal default's unit, so a
                            // parameter without a literal default gets no alternative values.
                            if (defaultValuePhysicalUnit?.AlternativePhysicalUnitList?.AlternativePhysicalUnit != null)
                            {
                                foreach (var alternativePhysicalUnit in defaultValuePhysicalUnit
                                    .AlternativePhysicalUnitList.AlternativePhysicalUnit)
                                {
                                    var selectedAlternativePhysicalUnit =
                                        physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x =>
                                            Equals(x.Symbol.DefaultValue, alternativePhysicalUnit.PhysicalUnitSymbol));
                                    if (selectedAlternativePhysicalUnit == null)
                                        continue;
                                    // Each alternative's default is parsed from its own text even
                                    // when the unit already has an entry and the result is then
                                    // dropped.
                                    var alternativeDefaultValue = ParseValue(dataTypeDefinition,
                                        StringCleanup(alternativePhysicalUnit.DefaultValue),
                                        defaultValue);
                                    // A symbol not found among the quantity's units is skipped, and
                                    // a symbol repeated in the list, or equal to the selected
                                    // unit's, keeps the entry already present.
                                    if (!alternativeDefaultValueSet.ContainsKey(selectedAlternativePhysicalUnit))
                                    {
                                        alternativeDefaultValueSet.Add(selectedAlternativePhysicalUnit,
                                            new DefaultValueDefinitionAttribute(dataTypeDefinition.Type,
                                                alternativeDefaultValue));
                                    }

                                    // Limits are added for an alternative only if it gives at
                                    // least one bound; both bounds are then parsed, with the
                                    // missing one's null text passed through StringCleanup.
                                    if (!alternativeMinMaxValueSet.ContainsKey(selectedAlternativePhysicalUnit) &&
                                        (alternativePhysicalUnit.MinValue != null ||
                                        alternativePhysicalUnit.MaxValue != null))
                                    {
                                        var minValueAlternativePhysicalUnit = ParseValue(
                                            dataTypeDefinition,
                                            StringCleanup(alternativePhysicalUnit.MinValue),
                                            minValue);
                                        var maxValueAlternativePhysicalUnit = ParseValue(
                                            dataTypeDefinition,
                                            StringCleanup(alternativePhysicalUnit.MaxValue),
                                            maxValue);
                                        alternativeMinMaxValueSet.Add(selectedAlternativePhysicalUnit,
                                            new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
                                                minValueAlternativePhysicalUnit, maxValueAlternativePhysicalUnit));
                                    }
                                }
                            }

                            // The maps are wrapped into single attributes only when non-empty, so
                            // a quantity with no defaults or limits gets just its link and unit
                            // attributes.
                            if (alternativeDefaultValueSet.Any())
                            {
                                propertyDefinitionAttributes.Add(
                                    new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type,
                                        alternativeDefaultValueSet));
                            }

                            if (alternativeMinMaxValueSet.Any())
                            {
                                propertyDefinitionAttributes.Add(
                                    new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
                                        alternativeMinMaxValueSet));
                            }
                        }
                    }

                    // The builders start with the definition's own name and description, and each
                    // language's translation is appended to them in lookup order.
                    var stringBuilderName = new System.Text.StringBuilder(inputOutputDataDefinition.Name);
                    var stringBuilderDescription =
                        new System.Text.StringBuilder(inputOutputDataDefinition.Description);
                    if (allLanguagesTranslationItems != null)
                    {
                        // Each group in the lookup is one language, its key being passed to the
                        // helper along with the text.
                        foreach (var translationItems in allLanguagesTranslationItems)
                        {
                            // Only the first list of each language group is searched, for an item
                            // whose identifier ends with a dot and this index number. For index 3,
                            // "Method.3" matches but "Method.13" does not.
                            VarTranslationItem translationItem = translationItems
                                ?.FirstOrDefault()
                                ?.FirstOrDefault(x => x.Identifier.EndsWith($".{inputOutputDataDefinition.IndexNumber}"));
                            // A language with no matching item still calls the helper, passing
                            // null for the name and description.
                            LocalizedStringHelper.AppendTranslationToBuilder(stringBuilderName, translationItems.Key,
                                translationItem?.Name);
                            LocalizedStringHelper.AppendTranslationToBuilder(stringBuilderDescription,
                                translationItems.Key, translationItem?.Description);
                        }
                    }

                    // The parameter's address is built from its index number alone, the same
                    // number used to match its data entry and its translations.
                    parameters.Add(
                        new MethodParameterDefinition(dataTypeDefinition,
                            new EngpXmlMethodParameterAddress(inputOutputDataDefinition.IndexNumber),
                            stringBuilderName.ToString(), stringBuilderDescription.ToString(),
                            propertyDefinitionAttributes));
                }
            }

            return parameters;
        }
    }
}
