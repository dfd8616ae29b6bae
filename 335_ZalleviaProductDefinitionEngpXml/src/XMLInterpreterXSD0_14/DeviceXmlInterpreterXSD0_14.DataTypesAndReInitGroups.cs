/*
 * Turns the importer's data type, re-init group and external source entries into product
 * definition objects, and attaches names gathered from the translation CSV results. Simple types
 * and enums come from the same simple-type entries, split by whether an enum value list is
 * present. Each enum's base type is looked up among the parsed simple types, and unions choose
 * members from both lists, so simple types must be parsed first, then enums, then unions. Each
 * parse method calls the importer again and returns null when the importer returns null.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;

using IDataTypeDefinition = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.IDataTypeDefinition;
using IEnumDataTypeDefinition = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.IEnumDataTypeDefinition;
using IFieldbusDataTypeMappingDefinition = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes.IFieldbusDataTypeMappingDefinition;
using IUnionDataTypeDefinition = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition.IUnionDataTypeDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14
{
    /// <summary>
    /// This class contains the parsing methods of the definitions of a device.
    /// Note: Presumes, that all definitions are unique.
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_14 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Builds one enum definition for each simple-type entry that has an enum value list. The
        /// base type comes from simpleTypesList, matched by byte size and signedness, so the simple
        /// types must already be parsed when this runs.
        /// </summary>
        private IEnumerable<IEnumDataTypeDefinition> ParseAllEnums(XMLImporterXSD0_14 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IReadOnlyList<IDataTypeDefinition> simpleTypesList)
        {
            var allDataTypes = importer.GetDataTypes();

            if (allDataTypes == null)
            {
                return null;
            }

            var enumDefinitionList = new List<IEnumDataTypeDefinition>();

            foreach (var dataType in allDataTypes)
            {
                // Entries without an enum list are left to ParseAllSimpleTypes, which uses the
                // opposite test, so each simple-type entry ends up in exactly one of the two
                // lists.
                if (!(dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType specificDataType)
                    || specificDataType.EnumValueList == null)
                {
                    continue;
                }

                // Both lists are passed to the definition's constructor while still empty and are
                // filled afterwards, because each enum entry and each mapping takes the finished
                // definition as its owner.
                var enums = new List<EnumEntry>();
                var mappingDefinitions = new List<FieldbusDataTypeMappingDefinition>();

                // The lookup is keyed by language and is null when no translation results were
                // given, in which case the enum names keep only their XML names.
                var allLangaugesTranslationItems = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                var description = GetDataTypeDefinitionLocalizedName(dataType, allLangaugesTranslationItems);
                var enumDefinition = new EnumDataTypeDefinition(dataType.Id, (LocalizedString)description, enums, EnumBaseTypeHelper.GetEnumSimpleType(simpleTypesList, specificDataType.ByteSize, specificDataType.ValueSigned), new FieldbusDataTypeMappingDefinitionAttribute(mappingDefinitions));


                foreach (var enumValueDefinition in specificDataType.EnumValueList)
                {
                    // The builder starts with the XML name, and each language then appends its
                    // translation through the helper.
                    var localizedEnumValueName = new StringBuilder(enumValueDefinition.Name);
                    if (allLangaugesTranslationItems != null)
                    {
                        foreach (var language in allLangaugesTranslationItems)
                        {
                            // Within one language group only the first translation result and its
                            // first item are read, and enum values are matched by their Id as a
                            // string; for example, Id 3 matches KeyId "3". A missing level
                            // anywhere in the chain yields null.
                            var translationValue = language?.FirstOrDefault()?.FirstOrDefault()?.EnumsList?.FirstOrDefault(t => t.KeyId == enumValueDefinition.Id.ToString())?.Name;

                            LocalizedStringHelper.AppendTranslationToBuilder(localizedEnumValueName, language.Key, translationValue);
                        }
                    }

                    enums.Add(new EnumEntry(enumValueDefinition.Id, (LocalizedString)localizedEnumValueName.ToString(), enums, enumDefinition));
                }

                // Null mapping entries are skipped rather than added.
                if (specificDataType.ExternalMappings != null)
                {
                    foreach (var mapping in specificDataType.ExternalMappings)
                    {
                        if (mapping == null)
                        {
                            continue;
                        }

                        mappingDefinitions.Add(new FieldbusDataTypeMappingDefinition(mapping.ExternalSourceName, mapping.ExternalDataTypeName, enumDefinition));
                    }
                }

                enumDefinitionList.Add(enumDefinition);
            }

            return enumDefinitionList;
        }

        /// <summary>
        /// Builds a plain data type definition for each simple-type entry without an enum value
        /// list. Its fieldbus mappings are filled after construction, in the same way as for enums.
        /// </summary>
        private IEnumerable<IDataTypeDefinition> ParseAllSimpleTypes(XMLImporterXSD0_14 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            var allDataTypes = importer.GetDataTypes();

            if (allDataTypes == null)
            {
                return null;
            }

            var simpleTypeDefinitionList = new List<IDataTypeDefinition>();

            foreach (var dataType in allDataTypes)
            {
                if (!(dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType specificDataType) || specificDataType.EnumValueList != null)
                {
                    continue;
                }

                var mappingDefinitions = new List<FieldbusDataTypeMappingDefinition>();
                var allTranslationItems = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                var description = GetDataTypeDefinitionLocalizedName(dataType, allTranslationItems);

                // The bit width is derived from the byte size; for example, ByteSize 2 gives 16
                // bits. The concrete type is chosen from the name, size and sign.
                var simpleDataTypeDefinition = new DataTypeDefinition(dataType.Id, (LocalizedString)description, GetTypeByDeviceXmlDataTypeRequirements(dataType.Name, specificDataType.ByteSize, specificDataType.ValueSigned), specificDataType.ByteSize * 8u, specificDataType.ValueSigned, new FieldbusDataTypeMappingDefinitionAttribute(mappingDefinitions));

                if (specificDataType.ExternalMappings != null)
                {
                    foreach (var mapping in specificDataType.ExternalMappings)
                    {
                        if (mapping == null)
                        {
                            continue;
                        }

                        mappingDefinitions.Add(new FieldbusDataTypeMappingDefinition(mapping.ExternalSourceName, mapping.ExternalDataTypeName, simpleDataTypeDefinition));
                    }
                }

                simpleTypeDefinitionList.Add(simpleDataTypeDefinition);
            }

            return simpleTypeDefinitionList;
        }

        /// <summary>
        /// Starts from the XML name and appends, for each language group, the Name of the first
        /// translation item found. Without translations the plain XML name is returned.
        /// </summary>
        private static string GetDataTypeDefinitionLocalizedName(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, ILookup<string, IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems)
        {
            var localizedName = new StringBuilder(dataType.Name);

            if (allLanguagesTranslationItems == null)
            {
                return localizedName.ToString();
            }

            foreach (var language in allLanguagesTranslationItems)
            {
                LocalizedStringHelper.AppendTranslationToBuilder(localizedName, language.Key, language.FirstOrDefault()?.FirstOrDefault()?.Name);
            }

            return localizedName.ToString();
        }

        private static ILookup<string, IEnumerable<DataTypeTranslationItem>> GetAllDataTypeTranslationItems(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            // Each translation result contributes the entry stored under "DT" followed by the data
            // type id; for example, id 42 gives "DT42". Results with the same language fall into
            // one group, and callers read only the first of them.
            return translationCsvInterpreters?.ToLookup(x => x.Language, y => y.DataTypeTranslations[$"DT{dataType.Id}"]);
        }

        private IEnumerable<IUnionDataTypeDefinition> ParseAllUnions(XMLImporterXSD0_14 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IEnumerable<IDataTypeDefinition> simpleTypesList, IEnumerable<IEnumDataTypeDefinition> enumDefinitionList)
        {
            // ToList creates a new list, so adding the enums here leaves the caller's simple type
            // sequence unchanged. Together they form the pool of candidate union members.
            var allConfiguredSimpleTypes = simpleTypesList.ToList();
            allConfiguredSimpleTypes.AddRange(enumDefinitionList);

            var allDataTypes = importer.GetDataTypes();

            if (allDataTypes == null)
            {
                return null;
            }

            var unionDataTypeDefinitionList = new List<IUnionDataTypeDefinition>();

            foreach (var dataType in allDataTypes)
            {
                if (!(dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType unionType))
                {
                    continue;
                }

                // A union without a member list receives every simple and enum type. Otherwise it
                // receives only those whose default-language name equals one of the listed names.
                var usedDataTypes = allConfiguredSimpleTypes.ToList();
                if (unionType.UnionDataTypes != null)
                {
                    usedDataTypes = allConfiguredSimpleTypes.Where(x => unionType.UnionDataTypes.Any(y => y.Name == x.Name.DefaultValue)).ToList();
                }

                var allLangaugesTranslationItems = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                var description = GetDataTypeDefinitionLocalizedName(dataType, allLangaugesTranslationItems);

                // The default member is the first candidate whose default-language name equals
                // DefaultUnionDataTypeName, or null if none matches. Unions get an empty attribute
                // list and no fieldbus mappings.
                unionDataTypeDefinitionList.Add(new UnionDataTypeDefinition(dataType.Id, (LocalizedString)description, new List<IPropertyDefinitionAttribute>(), usedDataTypes, usedDataTypes.FirstOrDefault(x => x.Name.DefaultValue == unionType.DefaultUnionDataTypeName)));
            }

            return unionDataTypeDefinitionList;
        }

        private IEnumerable<IReInitGroupDefinition> ParseAllReInitGroups(XMLImporterXSD0_14 importer)
        {
            var reInitGroups = importer.GetReInitGroups();

            if (reInitGroups == null)
            {
                return null;
            }

            // Null groups are dropped. The first constructor argument is derived from the Id: 1
            // gives "Reboot", any Id above 1 gives "DefaultReInit", and an Id below 1 keeps the
            // empty string.
            return reInitGroups.Where(reInitGroup => reInitGroup != null).Select(reInitGroup =>
            {
                var name = string.Empty;

                if (reInitGroup.Id == 1u)
                {
                    name = "Reboot";
                }
                if (reInitGroup.Id > 1u)
                {
                    name = "DefaultReInit";
                }

                // The group's own XML name is passed as the second argument, separate from the
                // derived name.
                return new ReInitGroupDefinition(name, reInitGroup.Name, reInitGroup.Id);
            }).ToList();
        }

        /// <summary>
        /// Returns null when the importer returns null. Null entries are dropped, and each
        /// remaining source keeps only its name and external id string format.
        /// </summary>
        private IEnumerable<EngpXmlExternalSource> ParseAllExternalSources(XMLImporterXSD0_14 importer)
        {
            var externalSources = importer.GetExternalSources();
            return externalSources?
                .Where(externalSource => externalSource != null)
                .Select(externalSource => new EngpXmlExternalSource(externalSource.Name, externalSource.ExternalIdStringFormat))
                .ToList();
        }

    }
}
