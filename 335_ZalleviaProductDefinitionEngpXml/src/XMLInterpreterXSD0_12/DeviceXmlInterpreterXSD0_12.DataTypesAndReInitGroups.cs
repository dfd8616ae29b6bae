/*
 * Turns the importer's data type and re-init group entries into definition objects. Simple types
 * are parsed first, enums need that list to pick their base type, and unions take their member
 * types from both lists, so the three parse methods have to run in that order. Each data type's
 * display name starts from its XML name, and translations found under the key "DT" plus its id are
 * added for each language. Fieldbus mapping lists are passed to each definition while still empty
 * and filled afterwards, because each mapping points back to the definition that owns it.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using System.Text;
using System.Numerics;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12
{
    public partial class DeviceXmlInterpreterXSD0_12 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Returns null when the importer has no data types. Otherwise it returns one enum
        /// definition for each simple type that has a non-null EnumValueList.
        /// </summary>
        private IEnumerable<IEnumDataTypeDefinition> ParseAllEnums(XMLImporterXSD0_12 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IReadOnlyList<IDataTypeDefinition> simpleTypesList)
        {
            var dataTypes = importer.GetDataTypes();
            if (dataTypes == null)
            {
                return null;
            }

            var enumDefinitionList = new List<IEnumDataTypeDefinition>();

            foreach (var dataType in dataTypes)
            {
                // This is the opposite of the filter in ParseAllSimpleTypes, so each simple type
                // ends up in exactly one of the two lists.
                if (dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType dataTypeAsSimpleType && dataTypeAsSimpleType.EnumValueList != null)
                {
                    var enumEntryDefinitions = new List<EnumEntry>();
                    var fieldbusDataTypeMappings = new List<FieldbusDataTypeMappingDefinition>();

                    var translationItemsPerTranslationItemLanguageCode = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                    var dataTypeLocalizedName = GetDataTypeDefinitionLocalizedName(dataType, translationItemsPerTranslationItemLanguageCode);

                    // The starting text is thrown away, because the builder is cleared and reused
                    // for each enum entry below.
                    var localizedNameBuilder = new StringBuilder(dataType.Name);

                    // The definition is built before its entries and mappings exist, because each
                    // EnumEntry and FieldbusDataTypeMappingDefinition needs a reference to it. The
                    // entry and mapping lists are passed in empty and filled later. The base
                    // simple type is chosen from simpleTypesList by byte size and signedness.
                    var enumDataTypeDefinition = new EnumDataTypeDefinition(dataType.Id, dataTypeLocalizedName, enumEntryDefinitions, EnumBaseTypeHelper.GetEnumSimpleType(simpleTypesList, dataTypeAsSimpleType.ByteSize, dataTypeAsSimpleType.ValueSigned), new FieldbusDataTypeMappingDefinitionAttribute(fieldbusDataTypeMappings));

                    foreach (var enumValueDefinition in dataTypeAsSimpleType.EnumValueList)
                    {
                        localizedNameBuilder.Clear();
                        localizedNameBuilder.Append(enumValueDefinition.Name);

                        if (translationItemsPerTranslationItemLanguageCode != null)
                        {
                            foreach (var translationItemInLanguage in translationItemsPerTranslationItemLanguageCode)
                            {
                                // For each language group this takes the first translation
                                // result's item sequence and its first item, then the enum
                                // translation whose Id matches this entry. A null at any step
                                // makes the translation null.
                                var translation = translationItemInLanguage?.FirstOrDefault()?.FirstOrDefault()?.EnumsList?.FirstOrDefault(x => x.Id == enumValueDefinition.Id)?.Name;

                                LocalizedStringHelper.AppendTranslationToBuilder(localizedNameBuilder, translationItemInLanguage.Key, translation);
                            }
                        }

                        // Each entry gets the shared entry list it is being added to and its
                        // owning enum definition.
                        enumEntryDefinitions.Add(new EnumEntry(enumValueDefinition.Id, localizedNameBuilder.ToString(), enumEntryDefinitions, enumDataTypeDefinition));
                    }


                    if (dataTypeAsSimpleType.ExternalMappings != null)
                    {
                        foreach (var externalMapping in dataTypeAsSimpleType.ExternalMappings)
                        {
                            // Null mapping entries in the XML are skipped, so the mapping list can
                            // be shorter than ExternalMappings.
                            if (externalMapping != null)
                            {
                                fieldbusDataTypeMappings.Add(new FieldbusDataTypeMappingDefinition(externalMapping.ExternalSourceName, externalMapping.ExternalDataTypeName, enumDataTypeDefinition));
                            }
                        }
                    }

                    enumDefinitionList.Add(enumDataTypeDefinition);
                }
            }

            return enumDefinitionList;
        }

        /// <summary>
        /// Returns null when the importer has no data types. Otherwise it returns a definition for
        /// each simple type without an enum value list, in the importer's order.
        /// </summary>
        private IEnumerable<IDataTypeDefinition> ParseAllSimpleTypes(XMLImporterXSD0_12 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            var dataTypes = importer.GetDataTypes();
            if (dataTypes == null)
            {
                return null;
            }
            var simpleTypesList = new List<IDataTypeDefinition>();

            foreach (var dataType in dataTypes)
            {
                if (dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType dataTypeAsSimpleType && dataTypeAsSimpleType.EnumValueList == null)
                {
                    var fieldbusDataTypeMappings = new List<FieldbusDataTypeMappingDefinition>();

                    var translationItemsPerTranslationItemLanguageCode = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                    var dataTypeLocalizedName = GetDataTypeDefinitionLocalizedName(dataType, translationItemsPerTranslationItemLanguageCode);

                    // The bit width is the XML byte size times eight, so a ByteSize of 4 gives 32.
                    // The value type is looked up from the XML data type name.
                    var dataTypeDefinition = new DataTypeDefinition(dataType.Id, dataTypeLocalizedName, GetTypeByDeviceXmlDataTypeName(dataType.Name), dataTypeAsSimpleType.ByteSize * 8, dataTypeAsSimpleType.ValueSigned, new FieldbusDataTypeMappingDefinitionAttribute(fieldbusDataTypeMappings));

                    if (dataTypeAsSimpleType.ExternalMappings != null)
                    {
                        foreach (var externalMapping in dataTypeAsSimpleType.ExternalMappings)
                        {
                            if (externalMapping != null)
                            {
                                fieldbusDataTypeMappings.Add(new FieldbusDataTypeMappingDefinition(externalMapping.ExternalSourceName, externalMapping.ExternalDataTypeName, dataTypeDefinition));
                            }
                        }
                    }

                    simpleTypesList.Add(dataTypeDefinition);
                }
            }

            return simpleTypesList;
        }

        /// <summary>
        /// Starts from the XML name. With no translation lookup the plain name is returned.
        /// Otherwise, for each language group, the first item's Name is appended along with that
        /// group's language key.
        /// </summary>
        private static string GetDataTypeDefinitionLocalizedName(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, ILookup<string, IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems)
        {
            var localizedNameBuilder = new StringBuilder(dataType.Name);

            if (allLanguagesTranslationItems == null)
            {
                return localizedNameBuilder.ToString();
            }

            foreach (var translationItemInLanguage in allLanguagesTranslationItems)
            {
                // Only the first translation result of a language and its first item are used. A
                // null along the way gives a null translation.
                var translation = translationItemInLanguage?.FirstOrDefault()?.FirstOrDefault()?.Name;

                LocalizedStringHelper.AppendTranslationToBuilder(localizedNameBuilder, translationItemInLanguage.Key, translation);
            }

            return localizedNameBuilder.ToString();
        }

        private static ILookup<string, IEnumerable<DataTypeTranslationItem>> GetAllDataTypeTranslationItems(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            if (translationCsvInterpreters == null)
            {
                return null;
            }

            // Groups the translation results by Language. For each result the value is whatever
            // DataTypeTranslations returns for the key "DT" followed by the id, so an id of 17
            // reads "DT17". Results that share a language fall into one group, and readers of the
            // lookup use only the first of them.
            var translationItemsPerTranslationItemLanguageCode = translationCsvInterpreters.ToLookup(x => x.Language, y => y.DataTypeTranslations[$"DT{dataType.Id}"]);

            return translationItemsPerTranslationItemLanguageCode;
        }

        private IEnumerable<IUnionDataTypeDefinition> ParseAllUnions(XMLImporterXSD0_12 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IEnumerable<IDataTypeDefinition> simpleTypesList, IEnumerable<IEnumDataTypeDefinition> enumDefinitionList)
        {
            // The combined list is built before the null check on data types, so both input lists
            // are read even when null is returned.
            var combinedSimpleTypes = simpleTypesList.ToList();
            combinedSimpleTypes.AddRange(enumDefinitionList);

            var dataTypes = importer.GetDataTypes();
            if (dataTypes == null)
            {
                return null;
            }

            var unionDefinitionList = new List<IUnionDataTypeDefinition>();


            foreach (var dataType in dataTypes)
            {
                if (dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType dataTypeAsUnionType)
                {
                    // When the XML lists no member types, the union gets every simple and enum
                    // type.
                    var dataTypesOfUnion = combinedSimpleTypes.ToList();
                    if (dataTypeAsUnionType.UnionDataTypes != null)
                    {
                        // Members are matched by comparing the XML member names with each
                        // candidate's default name. The result keeps the order of the combined
                        // list, not the order in the XML, and names with no match are dropped.
                        dataTypesOfUnion = combinedSimpleTypes.Where(x => dataTypeAsUnionType.UnionDataTypes.Any(y => y.Name == x.Name.DefaultValue)).ToList();
                    }

                    var translationItemsPerTranslationItemLanguageCode = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                    var dataTypeLocalizedName = GetDataTypeDefinitionLocalizedName(dataType, translationItemsPerTranslationItemLanguageCode);
                    // The union starts with an empty attribute list. Its default member is the
                    // first member whose default name equals DefaultUnionDataTypeName, or null
                    // when none matches.
                    unionDefinitionList.Add(new UnionDataTypeDefinition(dataType.Id, dataTypeLocalizedName,
                        new List<IPropertyDefinitionAttribute>(), dataTypesOfUnion,
                        dataTypesOfUnion.FirstOrDefault(x => x.Name.DefaultValue == dataTypeAsUnionType.DefaultUnionDataTypeName)));
                }
            }

            return unionDefinitionList;
        }

        /// <summary>
        /// Returns null when the importer has no re-init groups. Otherwise it builds one definition
        /// per non-null group, in the importer's order.
        /// </summary>
        private IEnumerable<IReInitGroupDefinition> ParseAllReInitGroups(XMLImporterXSD0_12 importer)
        {
            var reInitGroups = importer.GetReInitGroups();
            if (reInitGroups == null)
            {
                return null;
            }

            var reInitGroupList = reInitGroups.Where(reInitGroup => reInitGroup != null).Select(
                    reInitGroup =>
                        {
                            // Ids below 1 fall through both checks below and keep this empty name.
                            var reInitGroupName = string.Empty;
                            // Id 1 maps to "Reboot" and every larger id maps to "DefaultReInit",
                            // so two groups with ids 2 and 5 share that name. Their XML name and
                            // id are still passed separately.
                            if (reInitGroup.Id == 1)
                            {
                                reInitGroupName = "Reboot";
                            }
                            if (reInitGroup.Id > 1)
                            {
                                reInitGroupName = "DefaultReInit";
                            }
                            return new ReInitGroupDefinition(reInitGroupName, reInitGroup.Name, reInitGroup.Id);
                        })
                .ToList();

            return reInitGroupList;
        }
    }
}
