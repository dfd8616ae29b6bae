/*
 * Turns the device XML's data types and method parameters into product-definition objects.
 * ParseAllSimpleTypes builds plain data types from simple types that have no enum list.
 * ParseAllEnums builds enum types from simple types that do have one, and takes the already parsed
 * simple types to choose each enum's underlying type, so simple types have to be parsed first.
 * GetInputOutputParameters resolves each parameter's data type and physical quantity through the
 * provider and attaches array-size, limit, enum and unit attributes. Names and descriptions start
 * from the XML text and get each language's translation appended through
 * AppendTranslationToBuilder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces;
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

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    /// <summary>
    /// Class for the interpretation of the deviceXML and its corresponding CVSs.
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_9 : XMLInterpreterBase.DeviceXmlInterpreter
    {
        /// <summary>
        /// Get all input output parameters.
        /// </summary>
        /// <returns></returns>
        private List<IMethodParameterDefinition> GetInputOutputParameters(ILookup<string, List<VarTranslationItem>> allLanguagesTranslationItems, 
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, InputOutputDataDefinition[] inputOutputDataDefinitionList,
            InputOutputData[] inputOutputDataList = null)
        {
            // Stays empty and is returned as-is when no definition list is passed.
            var returnList = new List<IMethodParameterDefinition>();

            if (inputOutputDataDefinitionList != null)
            {
                foreach (var inputOutputDataDefinition in inputOutputDataDefinitionList)
                {
                    var attributes = new List<IPropertyDefinitionAttribute>();

                    //Get TypeDefinition
                    string dataTypeName = inputOutputDataDefinition.DataTypeName;
                    // CHAR parameters are resolved as the provider's UINT08 definition; every
                    // other name is looked up unchanged.
                    if (dataTypeName == "CHAR")
                    {
                        dataTypeName = "UINT08";
                    }
                    var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName);

                    //Get InputOutputData
                    var inputOutputData = inputOutputDataList?.SingleOrDefault(x => x.IndexNumber == inputOutputDataDefinition.IndexNumber);

                    //Check for Array
                    if (inputOutputData?.ArrayDefinition != null && inputOutputData.ArrayDefinition.Length > 0)
                    {
                        // Each array definition entry is tested for both a static size and a size
                        // binding, so several entries add several attributes; an item of any other
                        // type adds nothing.
                        foreach (var arrayDefinition in inputOutputData.ArrayDefinition)
                        {
                            //Check if array size is defined statically
                            if (arrayDefinition.Item is ArrayDefinitionArray arraySize)
                            {
                                // A fixed element count taken straight from the XML.
                                attributes.Add(new ArraySizePropertyDefinitionAttribute(arraySize.Size));
                            }

                            //Check of array size is defined by binding 
                            if (arrayDefinition.Item is ArrayDefinitionArraySizeBinding arraySizeBinding)
                            {
                                // The size comes from another parameter, referenced here by its
                                // data name.
                                attributes.Add(new MethodParameterArraySizeBindingPropertyDefinitionAttribute(arraySizeBinding.DataName));
                            }
                        }
                    }

                    //Get min and max for value range
                    object minValue = dataTypeDefinition.MinValueOfTypeDefinition();
                    // The type's own minimum and maximum are passed to ParseValue together with
                    // the limit text whenever a limit is parsed.
                    object maxValue = dataTypeDefinition.MaxValueOfTypeDefinition();
                    // Both stay null unless a value-area limitation supplies them, and a null pair
                    // means no limit attribute is added further down.
                    object minValueValidRange = null;
                    object maxValueValidRange = null;
                    IEnumerable<EnumEntry> validEnumEntries = null;

                    if (inputOutputData?.Limitation != null && inputOutputData.Limitation != null && inputOutputData.Limitation.Length > 0)
                    {
                        foreach (Limitation limitation in inputOutputData.Limitation)
                        {
                            // For an enum type only the first limitation counts: its valid entries
                            // are taken and the loop ends, so value-area limits never apply to
                            // enums.
                            if (dataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
                            {
                                validEnumEntries = GetValidEnumEntries(limitation, enumDataTypeDefinition);
                                break;
                            }

                            // The first value-area limitation ends the loop whether or not it
                            // holds values; limitations of any other kind are skipped and the next
                            // one is examined.
                            if (limitation.Item is LimitationLimitValueArea limitValueArea)
                            {
                                if (limitValueArea.MinValue != null)
                                {
                                    minValueValidRange = ParseValue(dataTypeDefinition, StringCleanup(limitValueArea.MinValue), minValue);
                                }

                                // With no maximum only the minimum is set, giving a one-sided
                                // limit.
                                if (limitValueArea.MaxValue == null)
                                {
                                    break;
                                }

                                maxValueValidRange = ParseValue(dataTypeDefinition, StringCleanup(limitValueArea.MaxValue), maxValue);

                                break;
                            }
                        }
                    }
                    
                    // Whether a physical quantity is found decides the branch: plain limits
                    // without one, unit-bound limits with one.
                    IPhysicalQuantityDefinition physicalQuantityDefinition = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(inputOutputDataDefinition.PhysicalQuantity);

                    // Valid enum entries are attached only in this branch, so a parameter with a
                    // physical quantity carries no enum-entry attribute.
                    if (physicalQuantityDefinition == null)
                    {
                        if (validEnumEntries != null)
                        {
                            attributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                        }

                        if (minValueValidRange != null || maxValueValidRange != null)
                        {
                            attributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minValueValidRange, maxValueValidRange));
                        }
                    }
                    else
                    {
                        attributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));

                        var unitValueLimits = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();
                        // The quantity's first unit serves as the default and is attached both as
                        // the globally selected unit and as the quantity's default unit.
                        IPhysicalUnitDefinition defaultUnitDefinition = physicalQuantityDefinition?.UnitDefinitions?.FirstOrDefault();
                        
                        if (defaultUnitDefinition != null)
                        {
                            attributes.Add(new GlobalSelectedUnitDefinitionAttribute(defaultUnitDefinition));
                            attributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnitDefinition));
                        }

                        // With a quantity, the limits are stored per unit under the default unit
                        // instead of being attached as a plain limit attribute.
                        if (minValueValidRange != null || maxValueValidRange != null)
                        {
                            unitValueLimits.Add(defaultUnitDefinition, new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minValueValidRange, maxValueValidRange));
                        }

                        // The dictionary holds at most the one entry added above, so this matches
                        // the limit check before it.
                        if (unitValueLimits.Any())
                        {
                            attributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type, unitValueLimits));
                        }
                    }

                    // Both builders start with the untranslated XML text and each language's
                    // translation is appended after it.
                    var name = new StringBuilder(inputOutputDataDefinition.Name);
                    var description = new StringBuilder(inputOutputDataDefinition.Description);

                    //Retrieve translations
                    if (allLanguagesTranslationItems != null)
                    {
                        // Each lookup group is one language, and only the first list in the group
                        // is searched. A parameter with IndexNumber 3 matches an item whose
                        // identifier ends in ".3". When no item matches, null is passed on as that
                        // language's translation.
                        foreach (var translationItems in allLanguagesTranslationItems)
                        {
                            var varTranslation = translationItems.FirstOrDefault()?.FirstOrDefault(x => x.Identifier.EndsWith(string.Format(".{0}", inputOutputDataDefinition.IndexNumber)));

                            name.AppendTranslationToBuilder(translationItems.Key, varTranslation?.Name);
                            description.AppendTranslationToBuilder(translationItems.Key, varTranslation?.Description);
                        }
                    }

                    // The parameter's address is built from its index number alone.
                    returnList.Add(new MethodParameterDefinition(dataTypeDefinition, new EngpXmlMethodParameterAddress(inputOutputDataDefinition.IndexNumber),
                        name.ToString(), description.ToString(), attributes));
                }
            }

            // Holds one parameter per definition, in the XML's order.
            return returnList;
        }
        
        /// <summary>
        /// Parses all available enums for a deviceXml.
        /// </summary>
        /// <param name="importer">The importer</param>
        /// <param name="translationCsvInterpreters"></param>
        /// <param name="simpleTypesList"></param>
        /// <returns></returns>
        private IEnumerable<IEnumDataTypeDefinition> ParseAllEnums(XMLImporterXSD0_9 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IReadOnlyList<IDataTypeDefinition> simpleTypesList)
        {
            // Returns null rather than an empty list when the importer has no data types, so
            // callers must check for null.
            var dataTypes = importer.GetDataTypes();
            if (dataTypes == null)
            {
                return null;
            }

            var returnList = new List<IEnumDataTypeDefinition>();

            foreach (ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataTypeDefinition in dataTypes)
            {
                // Only simple types that have an enum value list become enums; complex types and
                // plain simple types are skipped.
                if (!(dataTypeDefinition.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType dataTypeDefinitionSimpleType) 
                    || dataTypeDefinitionSimpleType.EnumValueList == null)
                {
                    continue;
                }

                // The list is created before the enum definition and filled after it, because each
                // entry is given both the list and the finished definition.
                List<EnumEntry> enumEntries = new List<EnumEntry>();

                //Get all translations for the data type
                var allLanguagesDataTypesTranslationItems = GetAllDataTypeTranslationItems(dataTypeDefinition, translationCsvInterpreters);

                //Get localized name
                string localizedName = GetDataTypeDefinitionLocalizedName(dataTypeDefinition, allLanguagesDataTypesTranslationItems);

                // The underlying simple type is chosen from the byte size and signedness against
                // the already parsed simple types.
                var enumDataTypeDefinition = new EnumDataTypeDefinition(dataTypeDefinition.Id, localizedName, enumEntries,
                    simpleTypesList.GetEnumSimpleType(dataTypeDefinitionSimpleType.ByteSize, dataTypeDefinitionSimpleType.ValueSigned));

                foreach (var enumValueDefinition in dataTypeDefinitionSimpleType.EnumValueList)
                {
                    var name = new StringBuilder(enumValueDefinition.Name);

                    if (allLanguagesDataTypesTranslationItems != null)
                    {
                        foreach (var translationItems in allLanguagesDataTypesTranslationItems)
                        {
                            // The per-language value translation is found in the EnumsList of the
                            // first item of the first list, by an identifier ending in "." plus
                            // the value id, for example ".2" for id 2.
                            var item = translationItems.FirstOrDefault()?.FirstOrDefault()?.EnumsList?.FirstOrDefault(x => x.Identifier.EndsWith(string.Format(".{0}", enumValueDefinition.Id)))?.Name;
                            name.AppendTranslationToBuilder(translationItems.Key, item);
                        }
                    }

                    // Entries are added in the XML's order, and each keeps references to its
                    // sibling list and its owning definition.
                    enumEntries.Add(new EnumEntry(enumValueDefinition.Id, name.ToString(), enumEntries, enumDataTypeDefinition));
                }
                
                // Each enum definition is added after all its entries have been built.
                returnList.Add(enumDataTypeDefinition);
            }

            return returnList;
        }

        /// <summary>
        /// Parses all simple types found in the XML.
        /// </summary>
        /// <param name="importer">The importer</param>
        /// <param name="translationCsvInterpreters"></param>
        /// <returns>List of found IDataTypeDefinitions</returns>
        private IEnumerable<IDataTypeDefinition> ParseAllSimpleTypes(XMLImporterXSD0_9 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            // Returns null when the importer has no data types, just as ParseAllEnums does.
            var dataTypes = importer.GetDataTypes();
            if (dataTypes == null)
            {
                return null;
            }

            var returnList = new List<IDataTypeDefinition>();

            foreach (ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataTypeDefinition in dataTypes)
            {
                // This filter is the reverse of the one in ParseAllEnums: only simple types
                // without an enum list are kept here.
                if (!(dataTypeDefinition.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType dataTypeDefinitionSimpleType)
                    || dataTypeDefinitionSimpleType.EnumValueList != null)
                {
                    continue;
                }

                //Get all translations for the data type
                var allLanguagesDataTypesTranslationItems = GetAllDataTypeTranslationItems(dataTypeDefinition, translationCsvInterpreters);

                //Get localized name
                string localizedName = GetDataTypeDefinitionLocalizedName(dataTypeDefinition, allLanguagesDataTypesTranslationItems);

                // The bit width is the byte size times eight, so a ByteSize of 2 gives 16; the
                // type itself is mapped from the XML data-type name.
                returnList.Add(new DataTypeDefinition(dataTypeDefinition.Id, localizedName, GetTypeByDeviceXmlDataTypeName(dataTypeDefinition.Name),
                    dataTypeDefinitionSimpleType.ByteSize * 8u, dataTypeDefinitionSimpleType.ValueSigned));
            }

            return returnList;
        }

        private static string GetDataTypeDefinitionLocalizedName(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, ILookup<string, IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems)
        {
            // With no translations the result is just the XML name.
            var name = new StringBuilder(dataType.Name);

            if (allLanguagesTranslationItems == null)
            {
                return name.ToString();
            }

            foreach (var translationItems in allLanguagesTranslationItems)
            {
                // Takes the name of the first item in the first sequence for each language, which
                // may be null if the language has no items.
                name.AppendTranslationToBuilder(translationItems.Key, translationItems.FirstOrDefault()?.FirstOrDefault()?.Name);
            }

            return name.ToString();
        }

        private static ILookup<string, IEnumerable<DataTypeTranslationItem>> GetAllDataTypeTranslationItems(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            // A null interpreter list yields null, and both localizing helpers then fall back to
            // the untranslated names.
            if (translationCsvInterpreters == null)
            {
                return null;
            }

            // Each interpreter's data-type translations are indexed with the key "DT" plus the
            // type id, for example "DT5" for id 5. Results are grouped by language, so several
            // interpreters for the same language share one group, and callers read only its first
            // sequence.
            return translationCsvInterpreters.ToLookup(x => x.Language, y => y.DataTypeTranslations[string.Format("DT{0}", dataType.Id)]);
        }
    }
}
