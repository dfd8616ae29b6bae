/*
 * Turns parsed device XML into product-definition objects: method input/output parameters with
 * their attributes, and the simple data types that have no enumeration list.
 * GetInputOutputParameters pairs each parameter definition with its data entry by index number and
 * gets the data type from the interpreted-object provider. It then collects array, limit, enum,
 * default-value and physical-unit attributes into one list for the MethodParameterDefinition.
 * ParseAllSimpleTypes walks the importer's data types and gathers each type's translations per
 * language. It builds the localized name and then the DataTypeDefinition with its fieldbus
 * mappings. Names and descriptions start from the XML text, and each language's translation is
 * appended to it.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition.AdditionalDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
    public partial class DeviceXmlInterpreterXSD0_13 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Processes all input output parameter definitions
        /// </summary>
        private List<IMethodParameterDefinition> GetInputOutputParameters(ILookup<string, List<VarTranslationItem>> allLanguagesTranslationItems,
                                                                          EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
                                                                          InputOutputDataDefinition[] inputOutputDataDefinitionList,
                                                                          InputOutputData[] inputOutputDataList)
        {
            // Each input definition adds exactly one parameter, in input order; a null definition
            // array gives an empty list, not null.
            List<IMethodParameterDefinition> returnValue = new List<IMethodParameterDefinition>();
            if (inputOutputDataDefinitionList != null)
            {
                foreach (var inputOutputDataDefinition in inputOutputDataDefinitionList)
                {
                    // Attributes for this parameter collect here and go to the
                    // MethodParameterDefinition constructor at the end of the iteration.
                    var additionalMethodAttributes = new List<IPropertyDefinitionAttribute>();
                    string dataTypeId = inputOutputDataDefinition.DataTypeName;
                    // CHAR parameters are looked up as UINT08, so they take that definition's
                    // type, extrema and default.
                    if (dataTypeId == "CHAR")
                    {
                        dataTypeId = "UINT08";
                    }
                    var parameterDataType = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeId);
                    // SingleOrDefault gives null when no data entry has this index number and
                    // throws InvalidOperationException when two entries share it. With null, every
                    // null-conditional check below falls through: no array, limit or default
                    // attributes, though the physical quantity is still looked up.
                    var inputOutputData = inputOutputDataList?.SingleOrDefault(x => x.IndexNumber == inputOutputDataDefinition.IndexNumber);
                    // The type's minimum, maximum and default are not attached directly; they are
                    // only passed to ParseValue as the third argument when parsing the matching
                    // XML strings.
                    var minValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(parameterDataType);
                    var maxValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(parameterDataType);
                    var defaultValue = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(parameterDataType);
                    // Null here means "not given"; the null checks further down decide whether
                    // limit or valid-enum attributes are added at all.
                    object minLimit = null;
                    object maxLimit = null;
                    IEnumerable<EnumEntry> validEnumEntries = null;
                    // Every array definition item adds at most one attribute: a fixed size, or a
                    // size binding naming another data item. Items of any other kind add nothing.
                    if (inputOutputData?.ArrayDefinition != null && inputOutputData.ArrayDefinition.Length > 0)
                    {
                        foreach (var innerArrayDefinitionItem in inputOutputData.ArrayDefinition)
                        {
                            var arrayDefinitionArray = innerArrayDefinitionItem.Item as ArrayDefinitionArray;
                            if (arrayDefinitionArray != null)
                            {
                                additionalMethodAttributes.Add(new ArraySizePropertyDefinitionAttribute(arrayDefinitionArray.Size));
                            }

                            var arrayDefinitionArraSizeBinding = innerArrayDefinitionItem.Item as ArrayDefinitionArraySizeBinding;
                            if (arrayDefinitionArraSizeBinding != null)
                            {
                                additionalMethodAttributes.Add(new MethodParameterArraySizeBindingPropertyDefinitionAttribute(arrayDefinitionArraSizeBinding.DataName));
                            }
                        }
                    }

                    // Only one limitation is used. For an enum data type the first limitation
                    // decides the valid entries. For other types, the first limitation whose item
                    // is a value area sets the bounds, and limitations of other kinds are skipped.
                    if (inputOutputData?.Limitation != null && inputOutputData?.Limitation.Length > 0)
                    {
                        foreach (var limitation in inputOutputData.Limitation)
                        {
                            if (parameterDataType is IEnumDataTypeDefinition enumDataTypeDefinition)
                            {
                                // if data type is an enumeration, the limitation determines the valid enum entries
                                validEnumEntries = GetValidEnumEntries(limitation, enumDataTypeDefinition);
                                break;
                            }

                            if (limitation.Item is LimitationLimitValueArea limitationLimitValueArea)
                            {
                                // if data type is a scalar data type, the limitation determines min and max limits
                                if (limitationLimitValueArea.MinValue != null)
                                {
                                    // Each bound is parsed only when present, so one side can stay
                                    // null. Example: MinValue "0" with no MaxValue gives a limits
                                    // attribute with a null maximum.
                                    minLimit = ParseValue(parameterDataType, StringCleanup(limitationLimitValueArea.MinValue), minValue);
                                }

                                if (limitationLimitValueArea.MaxValue != null)
                                {
                                    maxLimit = ParseValue(parameterDataType, StringCleanup(limitationLimitValueArea.MaxValue), maxValue);
                                }

                                break;
                            }
                        }
                    }

                    // default value
                    var inputOutputDataDefaultValueAddress = inputOutputData?.Items?.FirstOrDefault(x => x is InputOutputDataDefaultValueAddress) as InputOutputDataDefaultValueAddress;
                    // A default taken from another parameter's address has priority. In that case
                    // the plain default value and the physical-quantity path are skipped, so no
                    // unit attributes are added.
                    if (inputOutputDataDefaultValueAddress != null)
                    {
                        // resolved default values
                        var parameterAddress = CreateParameterAddress(parameterDataType,
                                                                      (ushort)inputOutputDataDefaultValueAddress.Axis,
                                                                      inputOutputDataDefaultValueAddress.DataId,
                                                                      (ushort)inputOutputDataDefaultValueAddress.InstanceNumber,
                                                                      (ushort)inputOutputDataDefaultValueAddress.ArrayIndex);

                        // Array index, instance number and axis are cast to ushort before building
                        // the address.
                        additionalMethodAttributes.Add(new ReferencedParameterDefaultValueDefinitionAttribute(parameterAddress));
                        if (validEnumEntries != null)
                        {
                            additionalMethodAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                        }

                        if (minLimit != null || maxLimit != null)
                        {
                            additionalMethodAttributes.Add(new ScalarValueLimitsDefinitionAttribute(parameterDataType.Type, minLimit, maxLimit));
                        }
                    }
                    else
                    {
                        // not resolved default values
                        object defaultValueFromInterpretation = null;
                        InputOutputDataDefaultValuePhysicalUnit physicalUnit = null;
                        // The first plain DefaultValue item supplies both the value and its unit.
                        // Without one, physicalUnit stays null and the unit selection below falls
                        // back to the quantity's first unit.
                        var inputOutputDataDefaultValue = inputOutputData?.Items?.FirstOrDefault(x => x is InputOutputDataDefaultValue) as InputOutputDataDefaultValue;
                        if (inputOutputDataDefaultValue != null)
                        {
                            defaultValueFromInterpretation = ParseValue(parameterDataType, StringCleanup(inputOutputDataDefaultValue.Value), defaultValue);
                            physicalUnit = inputOutputDataDefaultValue.PhysicalUnit;
                        }

                        // The quantity is looked up even when no default value was given, so a
                        // parameter with a quantity still gets its unit attributes.
                        var physicalQuantity = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(inputOutputDataDefinition.PhysicalQuantity);
                        // Without a physical quantity, the default and limits apply unit-free as
                        // single attributes.
                        if (physicalQuantity == null)
                        {
                            if (defaultValueFromInterpretation != null)
                            {
                                additionalMethodAttributes.Add(new DefaultValueDefinitionAttribute(parameterDataType.Type, defaultValueFromInterpretation));
                            }

                            if (validEnumEntries != null)
                            {
                                additionalMethodAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                            }

                            if (minLimit != null || maxLimit != null)
                            {
                                additionalMethodAttributes.Add(new ScalarValueLimitsDefinitionAttribute(parameterDataType.Type, minLimit, maxLimit));
                            }
                        }
                        else
                        {
                            // With a quantity, defaults and limits are kept per unit in
                            // dictionaries and added as one attribute each after the alternatives
                            // are processed.
                            additionalMethodAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantity));
                            var defaultValues = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                            var limits = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();
                            // Picks the first unit whose symbol default equals the default value's
                            // unit symbol, else the quantity's first unit. Example: units [m, mm]
                            // with the default given in mm gives mm; given in an unknown symbol,
                            // it gives m.
                            var selectedPhysicalUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, physicalUnit?.PhysicalUnitSymbol)) ?? physicalQuantity?.UnitDefinitions?.FirstOrDefault();
                            if (selectedPhysicalUnitDefinition != null)
                            {
                                // The same unit is recorded both as the selected unit and as the
                                // quantity's default unit.
                                additionalMethodAttributes.Add(new GlobalSelectedUnitDefinitionAttribute(selectedPhysicalUnitDefinition));
                                additionalMethodAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(selectedPhysicalUnitDefinition));
                            }

                            // The selected unit's default and limits are keyed first, so an
                            // alternative naming that same unit is skipped in the loop below.
                            if (defaultValueFromInterpretation != null)
                            {
                                defaultValues.Add(selectedPhysicalUnitDefinition, new DefaultValueDefinitionAttribute(parameterDataType.Type, defaultValueFromInterpretation));
                            }

                            if (minLimit != null || maxLimit != null)
                            {
                                limits.Add(selectedPhysicalUnitDefinition, new ScalarValueLimitsDefinitionAttribute(parameterDataType.Type, minLimit, maxLimit));
                            }

                            if (physicalUnit?.AlternativePhysicalUnitList?.AlternativePhysicalUnit != null)
                            {
                                // Each alternative unit adds its own default and, optionally, its
                                // own limits, keyed by that unit. An alternative whose symbol
                                // matches no unit, or that resolves to a unit already keyed (the
                                // selected unit or another alternative), is skipped.
                                foreach (var alternativePhysicalUnit in physicalUnit.AlternativePhysicalUnitList.AlternativePhysicalUnit)
                                {
                                    // use alternative unit only for default value
                                    var alternativeSelectedPhysicalUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, alternativePhysicalUnit.PhysicalUnitSymbol));
                                    if (alternativeSelectedPhysicalUnitDefinition == null || defaultValues.ContainsKey(alternativeSelectedPhysicalUnitDefinition) || limits.ContainsKey(alternativeSelectedPhysicalUnitDefinition))
                                    {
                                        continue;
                                    }

                                    // Every accepted alternative gets a default entry; the type's
                                    // default is passed as the fallback for parsing.
                                    var defaultValue2 = ParseValue(parameterDataType, StringCleanup(alternativePhysicalUnit.DefaultValue), defaultValue);
                                    defaultValues.Add(alternativeSelectedPhysicalUnitDefinition, new DefaultValueDefinitionAttribute(parameterDataType.Type, defaultValue2));
                                    // Alternative limits are added only when at least one bound is
                                    // given. Both bounds are then parsed, with the type's extrema
                                    // passed as fallbacks, unlike the main limits where a missing
                                    // bound stays null.
                                    if (alternativePhysicalUnit.MinValue != null || alternativePhysicalUnit.MaxValue != null)
                                    {
                                        var minLimit2 = ParseValue(parameterDataType, StringCleanup(alternativePhysicalUnit.MinValue), minValue);
                                        var maxLimit2 = ParseValue(parameterDataType, StringCleanup(alternativePhysicalUnit.MaxValue), maxValue);
                                        limits.Add(alternativeSelectedPhysicalUnitDefinition, new ScalarValueLimitsDefinitionAttribute(parameterDataType.Type, minLimit2, maxLimit2));
                                    }
                                }
                            }

                            // Each of the two quantity attributes is added only when its
                            // dictionary has at least one unit.
                            if (defaultValues.Any())
                            {
                                additionalMethodAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(parameterDataType.Type, defaultValues));
                            }

                            if (limits.Any())
                            {
                                additionalMethodAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(parameterDataType.Type, limits));
                            }
                        }
                    }

                    // The XML name and description seed the builders, and each language's
                    // translation is appended through LocalizedStringHelper.
                    StringBuilder parameterName = new StringBuilder(inputOutputDataDefinition.Name);
                    StringBuilder parameterDescription = new StringBuilder(inputOutputDataDefinition.Description);
                    if (allLanguagesTranslationItems != null)
                    {
                        foreach (IGrouping<string, List<VarTranslationItem>> translationItems in allLanguagesTranslationItems)
                        {
                            // For each language, only the first list in the group is searched, for
                            // an item whose identifier ends in "." plus the index number. Example:
                            // index 3 matches "X.3" but not "X.13". With no match, null name and
                            // description are passed on.
                            var dataTypeTranslation = translationItems.FirstOrDefault()?.FirstOrDefault(x => x.Identifier.EndsWith($".{inputOutputDataDefinition.IndexNumber}"));
                            LocalizedStringHelper.AppendTranslationToBuilder(parameterName, translationItems.Key, dataTypeTranslation?.Name);
                            LocalizedStringHelper.AppendTranslationToBuilder(parameterDescription, translationItems.Key, dataTypeTranslation?.Description);
                        }
                    }

                    // The parameter address is built from the index number alone.
                    returnValue.Add(new MethodParameterDefinition(parameterDataType, new EngpXmlMethodParameterAddress(inputOutputDataDefinition.IndexNumber), parameterName.ToString(), parameterDescription.ToString(), additionalMethodAttributes));
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Parses all simple types
        /// </summary>
        private IEnumerable<IDataTypeDefinition> ParseAllSimpleTypes(XMLImporterXSD0_13 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            // Returns null, not an empty list, when the importer yields no data types, so callers
            // must handle null.
            var allDataTypes = importer.GetDataTypes();
            if (allDataTypes == null)
            {
                return null;
            }

            // The capacity is only an upper bound; enumerations and non-simple types are skipped
            // below.
            var returnValue = new List<IDataTypeDefinition>(allDataTypes.Length);
            foreach (var dataType in allDataTypes)
            {
                // Only simple types without an enum value list are converted here; every other
                // data type adds nothing to the result.
                if (dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType simpleType && simpleType.EnumValueList == null)
                {
                    // Data type SimpleType - no Enumeration
                    var additionalDataTypeMappingDefinition = new List<FieldbusDataTypeMappingDefinition>();
                    // Translations are grouped per language; a null translation list gives a name
                    // taken from the XML only.
                    var translationItems = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                    string localizedName = GetDataTypeDefinitionLocalizedName(dataType, translationItems);
                    var id = dataType.Id;
                    LocalizedString name = localizedName;
                    // The type comes from the data type's name, while the definition's identity
                    // comes from its Id.
                    var type = GetTypeByDeviceXmlDataTypeName(dataType.Name);
                    // Size is in bits: a ByteSize of 4 gives 32.
                    var size = simpleType.ByteSize * 8;
                    var representationSigned = simpleType.ValueSigned;
                    // The mapping list is created empty and filled only after the definition
                    // exists, because each mapping takes the definition as its third argument.
                    var additionalAttributes = new[] { new FieldbusDataTypeMappingDefinitionAttribute(additionalDataTypeMappingDefinition) };
                    var dataTypeDefinition = new DataTypeDefinition(id, name, type, size, representationSigned, additionalAttributes);
                    if (simpleType.ExternalMappings != null)
                    {
                        foreach (ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleTypeExternalMapping externalMapping in simpleType.ExternalMappings)
                        {
                            // Null entries in the external mapping list are skipped.
                            if (externalMapping != null)
                            {
                                additionalDataTypeMappingDefinition.Add(new FieldbusDataTypeMappingDefinition(externalMapping.ExternalSourceName, externalMapping.ExternalDataTypeName, dataTypeDefinition));
                            }
                        }
                    }

                    returnValue.Add(dataTypeDefinition);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Builds a lookup keyed by language. Each interpreter contributes its DataTypeTranslations
        /// entry for the key "DT" plus the Id, for example "DT17" for Id 17. Interpreters sharing a
        /// language end up in one group, of which only the first is used when naming. A null
        /// interpreter list gives null.
        /// </summary>
        private static ILookup<string, IEnumerable<DataTypeTranslationItem>> GetAllDataTypeTranslationItems(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            if (translationCsvInterpreters == null)
            {
                return null;
            }

            return translationCsvInterpreters.ToLookup(
                                                x => x.Language,
                                                y => y.DataTypeTranslations[$"DT{dataType.Id}"]);
        }


        /// <summary>
        /// Starts from the XML name and appends each language's translated name. Only the first
        /// item of the first collection in each language group is used, and a missing one passes a
        /// null name.
        /// </summary>
        private static string GetDataTypeDefinitionLocalizedName(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, ILookup<string,IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems)
        {
            var returnValue = new StringBuilder(dataType.Name);
            if (allLanguagesTranslationItems == null)
            {
                return returnValue.ToString();
            }

            foreach (var translationItems in allLanguagesTranslationItems)
            {
                var dataTypeTranslation = translationItems.FirstOrDefault()?.FirstOrDefault();
                LocalizedStringHelper.AppendTranslationToBuilder(returnValue, translationItems.Key, dataTypeTranslation?.Name);
            }

            return returnValue.ToString();
        }
    }
}
