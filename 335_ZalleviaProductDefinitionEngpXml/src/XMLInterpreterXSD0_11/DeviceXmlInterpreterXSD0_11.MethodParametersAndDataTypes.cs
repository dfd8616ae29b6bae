/*
 * Turns the imported device XML (schema 0.11) and its CSV translations into product-definition
 * objects: method parameters with their attributes, enum data types and plain simple data types.
 * ParseAllSimpleTypes and ParseAllEnums both walk the importer's data types and split them by
 * whether an enum value list is present. ParseAllEnums needs the simple type list as input to pick
 * each enum's base type, so the simple types have to be parsed before it is called.
 * GetInputOutputParameters resolves data types and physical quantities by name through the
 * interpreted-object provider. Every localized text starts from the XML text and gets one
 * translation appended per language through LocalizedStringHelper.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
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
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition.AdditionalDefinitions;

    /// <summary>
    /// Implements the device interpretation of the xml version 0.11.
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_11 : DeviceXmlInterpreter
    { 
        /// <summary>
        /// Get the input/output parameters.
        /// </summary>
        /// <param name="allLanguagesTranslationItems">All available languages.</param>
        /// <param name="engpXmlInterpretedObjectProvider">Content of the file already interpreted.</param>
        /// <param name="inputOutputDataDefinitionList">The input/output definition list from the <see cref="XMLImporterXSD0_11"/>.</param>
        /// <param name="inputOutputDataList">The input/output definition list from the <see cref="XMLImporterXSD0_11"/>.</param>
        /// <returns>Input output parameters.</returns>
        private List<IMethodParameterDefinition> GetInputOutputParameters(
            ILookup<string, List<VarTranslationItem>> allLanguagesTranslationItems,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            InputOutputDataDefinition[] inputOutputDataDefinitionList,
            InputOutputData[] inputOutputDataList = null)
        {
            // Filled with one definition per input/output data definition, in the XML order; it
            // stays empty and is still returned when the definition list is null.
            var methodParameterDefinitions = new List<IMethodParameterDefinition>();

            // A null definition list yields an empty list here, whereas the two Parse methods
            // return null when the importer has no data types.
            if (inputOutputDataDefinitionList != null)
            {
                foreach (var inputOutputDataDefinition in inputOutputDataDefinitionList)
                {
                    var propertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();

                    // At the moment, there is no char data type in UML. Swap it temporary to UINT08.
                    var dataTypeName = inputOutputDataDefinition.DataTypeName;
                    // Only the name used for the provider lookup is changed, so a CHAR parameter
                    // ends up with the UINT08 data type definition.
                    if (dataTypeName == "CHAR")
                    {
                        dataTypeName = "UINT08";
                    }

                    var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);
                    // The optional data entry is paired with its definition by IndexNumber.
                    // SingleOrDefault throws if two entries share an index. It yields null when
                    // there is no match or no list, and then no array or limit attributes are
                    // produced.
                    var inputOutputData = inputOutputDataList?.SingleOrDefault(x => x.IndexNumber == inputOutputDataDefinition.IndexNumber);

                    // Array size
                    if (inputOutputData?.ArrayDefinition != null && inputOutputData.ArrayDefinition.Length > 0)
                    {
                        // Each array definition entry is checked against both kinds separately: a
                        // fixed size adds an array size attribute and a size binding adds an
                        // attribute naming the bound data; other item kinds add nothing.
                        foreach (var arrayDefinition in inputOutputData.ArrayDefinition)
                        {
                            if (arrayDefinition.Item is ArrayDefinitionArray arraySize)
                            {
                                propertyDefinitionAttributes.Add(new ArraySizePropertyDefinitionAttribute(arraySize.Size));
                            }

                            if (arrayDefinition.Item is ArrayDefinitionArraySizeBinding bindingName)
                            {
                                propertyDefinitionAttributes.Add(new MethodParameterArraySizeBindingPropertyDefinitionAttribute(bindingName.DataName));
                            }
                        }
                    }

                    // Limitation
                    var minLimit = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataTypeDefinition);
                    // The type's extreme values are handed to ParseValue together with each limit
                    // text parsed below.
                    var maxLimit = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataTypeDefinition);
                    object selectedMinLimit = null;
                    object selectedMaxLimit = null;
                    IEnumerable<EnumEntry> validEnumEntries = null;

                    // At most one limitation is used. For an enum type the first limitation
                    // decides alone; otherwise the loop skips items that are not a value area and
                    // stops at the first one that is.
                    if (inputOutputData?.Limitation != null && inputOutputData?.Limitation.Length > 0)
                    {
                        foreach (var limitation in inputOutputData.Limitation)
                        {
                            // This check sits inside the loop but breaks on the first pass, so for
                            // enum types the kind of limitation item does not matter here.
                            if (dataTypeDefinition is IEnumDataTypeDefinition enumEnumDataTypeDefinition)
                            {
                                validEnumEntries = this.GetValidEnumEntries(limitation, enumEnumDataTypeDefinition);
                                break;
                            }

                            if (limitation.Item is LimitationLimitValueArea limitationLimitValueArea)
                            {
                                // A missing bound stays null, so a value area with MinValue "0"
                                // and no MaxValue produces the limit pair (0, null).
                                if (limitationLimitValueArea.MinValue != null)
                                {
                                    selectedMinLimit = ParseValue(dataTypeDefinition, StringCleanup(limitationLimitValueArea.MinValue), minLimit);
                                }

                                if (limitationLimitValueArea.MaxValue != null)
                                {
                                    selectedMaxLimit = ParseValue(dataTypeDefinition, StringCleanup(limitationLimitValueArea.MaxValue), maxLimit);
                                }

                                break;
                            }
                        }
                    }

                    // Whether a physical quantity is found decides how the limits are attached:
                    // directly to the parameter or keyed by unit.
                    var physicalQuantityDefinition = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(inputOutputDataDefinition.PhysicalQuantity);

                    // Without a quantity, the valid enum entries and the scalar limits become
                    // attributes of their own, each only when set.
                    if (physicalQuantityDefinition == null)
                    {
                        if (validEnumEntries != null)
                        {
                            propertyDefinitionAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                        }

                        if (selectedMinLimit != null || selectedMaxLimit != null)
                        {
                            propertyDefinitionAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, selectedMinLimit, selectedMaxLimit));
                        }
                    }
                    else
                    {
                        // In this branch the valid enum entries are not added; only the quantity
                        // link, its unit attributes and the unit-keyed limits are.
                        propertyDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));

                        var dictionaryUnitToLimitation = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();
                        // The first unit of the quantity becomes both the globally selected unit
                        // and the quantity default unit; a quantity without units gets neither
                        // attribute.
                        var selectedPhysicalUnitDefinition = physicalQuantityDefinition?.UnitDefinitions?.FirstOrDefault();
                        if (selectedPhysicalUnitDefinition != null)
                        {
                            propertyDefinitionAttributes.Add(new GlobalSelectedUnitDefinitionAttribute(selectedPhysicalUnitDefinition, null));
                            propertyDefinitionAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(selectedPhysicalUnitDefinition));
                        }

                        // Values without unit.
                        if (selectedMinLimit != null || selectedMaxLimit != null)
                        {
                            // The XML limits carry no unit, so they are stored under the first
                            // unit of the quantity.
                            dictionaryUnitToLimitation.Add(
                                selectedPhysicalUnitDefinition,
                                new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, selectedMinLimit, selectedMaxLimit));
                        }

                        // The dictionary holds at most this one entry, so the quantity limits
                        // attribute is added exactly when a min or max limit was parsed.
                        if (dictionaryUnitToLimitation.Any())
                        {
                            propertyDefinitionAttributes.Add(
                                new ScalarQuantityValueLimitsDefinitionAttribute(
                                    dataTypeDefinition.Type,
                                    dictionaryUnitToLimitation));
                        }
                    }

                    // Localized names
                    var name = new StringBuilder(inputOutputDataDefinition.Name);
                    // Name and description begin with the XML text; each language's translation is
                    // then appended to the same builder.
                    var description = new StringBuilder(inputOutputDataDefinition.Description);
                    if (allLanguagesTranslationItems != null)
                    {
                        foreach (var translationItems in allLanguagesTranslationItems)
                        {
                            // Only the first translation list of each language is searched, for an
                            // identifier ending in "." plus the index number; index 3 matches
                            // "P.3" but not "P.13". With no match, null is passed on as the
                            // translation.
                            var methodParameter = translationItems.FirstOrDefault()?.FirstOrDefault(x => x.Identifier.EndsWith($".{inputOutputDataDefinition.IndexNumber}"));
                            LocalizedStringHelper.AppendTranslationToBuilder(name, translationItems.Key, methodParameter?.Name);
                            LocalizedStringHelper.AppendTranslationToBuilder(description, translationItems.Key, methodParameter?.Description);
                        }
                    }

                    // The parameter address is built from the index number alone, the same key
                    // used to pair data entries and translations.
                    methodParameterDefinitions.Add(new MethodParameterDefinition(dataTypeDefinition, new EngpXmlMethodParameterAddress(inputOutputDataDefinition.IndexNumber), name.ToString(), description.ToString(), propertyDefinitionAttributes));
                }
            }

            return methodParameterDefinitions;
        }

        /// <summary>
        /// Converts system simple types into enum definitions.
        /// </summary>
        /// <param name="importer">The device xml importer.</param>
        /// <param name="translationCsvInterpreters">CSV translation items.</param>
        /// <param name="simpleTypesList">All simple definitions.</param>
        /// <returns>Enum type definition.</returns>
        private IEnumerable<IEnumDataTypeDefinition> ParseAllEnums(XMLImporterXSD0_11 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IReadOnlyList<IDataTypeDefinition> simpleTypesList)
        {
            // Callers get null rather than an empty sequence when the importer has no data types.
            var dataTypes = importer.GetDataTypes();
            if (dataTypes == null)
            {
                return null;
            }

            var enumList = new List<IEnumDataTypeDefinition>();

            foreach (var dataType in dataTypes)
            {
                // Only simple types that have an enum value list become enums; the remaining ones
                // are handled by ParseAllSimpleTypes.
                if (dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType dataTypeDefinitionSimpleType && dataTypeDefinitionSimpleType.EnumValueList != null)
                {
                    // This list is given to the enum type and to each entry created below, and the
                    // entries are added to it after the type has been constructed.
                    var localEnumEntries = new List<EnumEntry>();

                    // The translations are looked up once per data type and reused both for the
                    // type name and for every enum value name.
                    var allLanguagesTranslationItems = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);

                    var typeName = GetDataTypeDefinitionLocalizedName(dataType, allLanguagesTranslationItems);

                    // This is the type definition of the currently translated XML data type
                    var currentEnumType = new EnumDataTypeDefinition(
                        dataType.Id,
                        typeName,
                        localEnumEntries,
                        EnumBaseTypeHelper.GetEnumSimpleType(simpleTypesList, dataTypeDefinitionSimpleType.ByteSize, dataTypeDefinitionSimpleType.ValueSigned),
                        null);

                    // Iterate through the available enum values
                    foreach (var enumValueDefinition in dataTypeDefinitionSimpleType.EnumValueList)
                    {
                        // Each value name starts from the XML name, so it is kept as the text when
                        // no language provides a translation.
                        var name = new StringBuilder(enumValueDefinition.Name);
                        if (allLanguagesTranslationItems != null)
                        {
                            foreach (var translationItems in allLanguagesTranslationItems)
                            {
                                // Per language, only the enum list of the first item in the first
                                // translation list is searched, for an identifier ending in "."
                                // plus the value id, e.g. ".2" for value id 2.
                                var enumDefinition = translationItems.FirstOrDefault()?.FirstOrDefault()?.EnumsList?.FirstOrDefault(x => x.Identifier.EndsWith($".{enumValueDefinition.Id}"));
                                LocalizedStringHelper.AppendTranslationToBuilder(name, translationItems.Key, enumDefinition?.Name);
                            }
                        }

                        // The XML value id becomes the entry's value, and the entry gets a
                        // reference to the shared entry list and to its enum type.
                        localEnumEntries.Add(new EnumEntry(enumValueDefinition.Id, name.ToString(), localEnumEntries, currentEnumType));
                    }

                    enumList.Add(currentEnumType);
                }
            }

            return enumList;
        }

        /// <summary>
        /// Converts xml and csv simple types to types definitions.
        /// </summary>
        /// <param name="importer">The device xml importer.</param>
        /// <param name="translationCsvInterpreters">CSV translation items.</param>
        /// <returns>Type definitions.</returns>
        private IEnumerable<IDataTypeDefinition> ParseAllSimpleTypes(XMLImporterXSD0_11 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            // Like ParseAllEnums, this returns null instead of an empty sequence when there are no
            // data types.
            var dataTypes = importer.GetDataTypes();
            if (dataTypes == null)
            {
                return null;
            }

            var dataTypeList = new List<IDataTypeDefinition>();

            foreach (var dataType in dataTypes)
            {
                // Filter out all enums
                if (dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType dataTypeDefinitionSimpleType && dataTypeDefinitionSimpleType.EnumValueList == null)
                {
                    // The localized type name is built the same way as for enums: the XML name
                    // first, then one translation per language.
                    var allLanguagesTranslationItems = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                    var typeName = GetDataTypeDefinitionLocalizedName(dataType, allLanguagesTranslationItems);

                    // The bit width is the XML byte size times eight, e.g. ByteSize 2 gives 16
                    // bits; the value type is chosen from the XML type name.
                    var dataTypeDefinition = new DataTypeDefinition(
                                dataType.Id,
                                typeName,
                                GetTypeByDeviceXmlDataTypeName(dataType.Name),
                                dataTypeDefinitionSimpleType.ByteSize * 8u,
                                dataTypeDefinitionSimpleType.ValueSigned,
                                null);

                    dataTypeList.Add(dataTypeDefinition);
                }
            }

            return dataTypeList;
        }

        /// <summary>
        /// Gets the data type definition localized name.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <param name="allLanguagesTranslationItems">All available languages.</param>
        /// <returns>The localized name.</returns>
        private static string GetDataTypeDefinitionLocalizedName(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, ILookup<string, IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems)
        {
            // When there are no translations, the result is the plain XML type name.
            var typeName = new StringBuilder(dataType.Name);
            if (allLanguagesTranslationItems != null)
            {
                foreach (var translationItems in allLanguagesTranslationItems)
                {
                    // Only the first item of the first translation list of each language is used;
                    // when a language has none, null is passed on as its translation.
                    var dataTypeDefinition = translationItems.FirstOrDefault()?.FirstOrDefault();
                    LocalizedStringHelper.AppendTranslationToBuilder(typeName, translationItems.Key, dataTypeDefinition?.Name);
                }
            }

            return typeName.ToString();
        }

        /// <summary>
        /// Gets all data type translation items.
        /// </summary>
        /// <param name="dataType">The data type to find.</param>
        /// <param name="translationCsvInterpreters">The translation items loaded from CSV.</param>
        /// <returns>The data type translation items.</returns>
        private static ILookup<string, IEnumerable<DataTypeTranslationItem>> GetAllDataTypeTranslationItems(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            // Groups the CSV results by language and takes from each result the entry stored under
            // "DT" plus the type id, e.g. "DT5" for id 5. Several results of one language are
            // grouped under a single key, and null input gives a null lookup, which callers treat
            // as having no translations.
            return translationCsvInterpreters?.ToLookup(x => x.Language, y => y.DataTypeTranslations[$"DT{dataType.Id}"]);
        }
    }
}
