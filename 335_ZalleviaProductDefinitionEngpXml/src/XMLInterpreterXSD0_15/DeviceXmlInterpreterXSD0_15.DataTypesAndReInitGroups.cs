/*
 * Builds data type, reinit group and external source definitions from what the XML importer
 * returns. Simple types are parsed first, because enums pick their base type from that list and
 * unions choose their members from the simple and enum lists combined, so ParseAllUnions needs
 * both earlier results and neither may be null. Every data type's display name is its XML name
 * plus one translation per language, taken from the CSV translation results under the key "DT"
 * followed by the type's Id. Each parser returns null rather than an empty list when the importer
 * yields no collection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15
{
    public partial class DeviceXmlInterpreterXSD0_15 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Prepended to the name of the second definition created for each reinit group whose Id is
        /// 1 or greater.
        /// </summary>
        private const string SafetyReInitGroupPrefix = "Safety_";

        /// <summary>
        /// Handles only simple types that carry an enum value list; ParseAllSimpleTypes takes the
        /// rest. The enum's base type comes from EnumBaseTypeHelper, looked up in simpleTypesList
        /// by byte size and signedness.
        /// </summary>
        private IEnumerable<IEnumDataTypeDefinition> ParseAllEnums(XMLImporterXSD0_15 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IReadOnlyList<IDataTypeDefinition> simpleTypesList)
        {
            var dataTypes = importer.GetDataTypes();
            // A missing collection gives null, not an empty list, so callers must handle null.
            if (dataTypes == null)
            {
                return null;
            }

            var enums = new List<IEnumDataTypeDefinition>();
            foreach (var dataType in dataTypes)
            {
                if (!(dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType simpleType) || simpleType.EnumValueList == null)
                {
                    continue;
                }

                // The entry and mapping lists are created empty and handed to the definition
                // before they are filled, so that each entry and mapping can then be built with a
                // reference back to enumDefinition.
                var enumEntries = new List<EnumEntry>();
                var mappings = new List<FieldbusDataTypeMappingDefinition>();

                var allLanguagesTranslationItems = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                var localizedName = GetDataTypeDefinitionLocalizedName(dataType, allLanguagesTranslationItems);
                var enumDefinition = new EnumDataTypeDefinition(dataType.Id, localizedName, enumEntries, EnumBaseTypeHelper.GetEnumSimpleType(simpleTypesList, simpleType.ByteSize, simpleType.ValueSigned), new FieldbusDataTypeMappingDefinitionAttribute(mappings));

                foreach (var enumValueDefinition in simpleType.EnumValueList)
                {
                    var enumValueName = new StringBuilder(enumValueDefinition.Name);
                    // Without translation results, the entry name is only the XML enum value name.
                    if (allLanguagesTranslationItems != null)
                    {
                        foreach (var translationItemsForLanguage in allLanguagesTranslationItems)
                        {
                            // The translation for this value is found through the language's first
                            // item group, then its first item, then the enum entry with the same
                            // Id. A null at any step passes a null translatedName on.
                            var translatedName = translationItemsForLanguage.FirstOrDefault()?.FirstOrDefault()?.EnumsList?.FirstOrDefault(x => x.Id == enumValueDefinition.Id)?.Name;
                            enumValueName.AppendTranslationToBuilder(translationItemsForLanguage.Key, translatedName);
                        }
                    }

                    // Every entry receives the shared entry list and its owning enum.
                    enumEntries.Add(new EnumEntry(enumValueDefinition.Id, enumValueName.ToString(), enumEntries, enumDefinition));
                }

                if (simpleType.ExternalMappings != null)
                {
                    foreach (var externalMapping in simpleType.ExternalMappings)
                    {
                        // Null mapping entries are skipped, not treated as errors.
                        if (externalMapping == null)
                        {
                            continue;
                        }

                        mappings.Add(new FieldbusDataTypeMappingDefinition(externalMapping.ExternalSourceName, externalMapping.ExternalDataTypeName, enumDefinition));
                    }
                }

                enums.Add(enumDefinition);
            }

            return enums;
        }

        /// <summary>
        /// This filter is the opposite of the enum filter: simple types with no enum value list.
        /// </summary>
        private IEnumerable<IDataTypeDefinition> ParseAllSimpleTypes(XMLImporterXSD0_15 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            var dataTypes = importer.GetDataTypes();
            if (dataTypes == null)
            {
                return null;
            }

            var simpleTypes = new List<IDataTypeDefinition>();
            foreach (var dataType in dataTypes)
            {
                if (!(dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType simpleType) || simpleType.EnumValueList != null)
                {
                    continue;
                }

                var mappings = new List<FieldbusDataTypeMappingDefinition>();
                var allLanguagesTranslationItems = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                var localizedName = GetDataTypeDefinitionLocalizedName(dataType, allLanguagesTranslationItems);
                // Bit width is ByteSize times 8, so a ByteSize of 2 gives 16. The concrete type is
                // resolved from the name, size and signedness.
                var simpleTypeDefinition = new DataTypeDefinition(dataType.Id, localizedName, GetTypeByDeviceXmlDataTypeRequirements(dataType.Name, simpleType.ByteSize, simpleType.ValueSigned), simpleType.ByteSize * 8, simpleType.ValueSigned, new FieldbusDataTypeMappingDefinitionAttribute(mappings));

                // Mappings are added after the definition exists so each one can reference
                // simpleTypeDefinition.
                if (simpleType.ExternalMappings != null)
                {
                    foreach (var externalMapping in simpleType.ExternalMappings)
                    {
                        if (externalMapping == null)
                        {
                            continue;
                        }

                        mappings.Add(new FieldbusDataTypeMappingDefinition(externalMapping.ExternalSourceName, externalMapping.ExternalDataTypeName, simpleTypeDefinition));
                    }
                }

                simpleTypes.Add(simpleTypeDefinition);
            }

            return simpleTypes;
        }

        /// <summary>
        /// Starts from the XML name and appends, for each language group in the lookup, the name of
        /// the first translation item through AppendTranslationToBuilder.
        /// </summary>
        private static string GetDataTypeDefinitionLocalizedName(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, ILookup<string, IEnumerable<Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems.DataTypeTranslationItem>> allLanguagesTranslationItems)
        {
            var localizedName = new StringBuilder(dataType.Name);
            // Null here means no translation results were supplied, so the untranslated XML name
            // is returned.
            if (allLanguagesTranslationItems == null)
            {
                return localizedName.ToString();
            }

            foreach (var translationItemsForLanguage in allLanguagesTranslationItems)
            {
                var translatedName = translationItemsForLanguage.FirstOrDefault()?.FirstOrDefault()?.Name;
                localizedName.AppendTranslationToBuilder(translationItemsForLanguage.Key, translatedName);
            }

            return localizedName.ToString();
        }

        private static ILookup<string, IEnumerable<Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems.DataTypeTranslationItem>> GetAllDataTypeTranslationItems(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType, IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            // Groups the translation results by Language. Each value is the DataTypeTranslations
            // entry for key "DT" plus the Id, so Id 42 reads "DT42". A null interpreter list gives
            // a null lookup through the null-conditional call.
            return translationCsvInterpreters?.ToLookup(x => x.Language, y => y.DataTypeTranslations[$"DT{dataType.Id}"]);
        }

        private IEnumerable<IUnionDataTypeDefinition> ParseAllUnions(XMLImporterXSD0_15 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IEnumerable<IDataTypeDefinition> simpleTypesList, IEnumerable<IEnumDataTypeDefinition> enumDefinitionList)
        {
            // Pool of candidate union members: all simple types followed by all enums.
            var assignedTypes = simpleTypesList.ToList();
            assignedTypes.AddRange(enumDefinitionList);
            var dataTypes = importer.GetDataTypes();
            if (dataTypes == null)
            {
                return null;
            }

            var unionTypes = new List<IUnionDataTypeDefinition>();
            foreach (var dataType in dataTypes)
            {
                if (!(dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType unionType))
                {
                    continue;
                }

                // A union with no UnionDataTypes list contains every simple and enum type.
                // Otherwise it keeps only the types whose default name equals one of the listed
                // names, so matching is by name, not by Id.
                var containedTypes = assignedTypes.ToList();
                if (unionType.UnionDataTypes != null)
                {
                    containedTypes = assignedTypes.Where(x => unionType.UnionDataTypes.Any(y => y.Name == x.Name.DefaultValue)).ToList();
                }

                var allLanguagesTranslationItems = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                var localizedName = GetDataTypeDefinitionLocalizedName(dataType, allLanguagesTranslationItems);

                // The default member is the first contained type whose default name equals
                // DefaultUnionDataTypeName, or null if none matches. The union gets an empty
                // attribute list, so it has no fieldbus mappings.
                unionTypes.Add(new UnionDataTypeDefinition(dataType.Id, localizedName, new List<IPropertyDefinitionAttribute>(), containedTypes, containedTypes.FirstOrDefault(x => x.Name.DefaultValue == unionType.DefaultUnionDataTypeName)));
            }

            return unionTypes;
        }

        /// <summary>
        /// Returns null when the importer has no reinit groups; null entries in the list are
        /// dropped.
        /// </summary>
        private IEnumerable<IReInitGroupDefinition> ParseAllReInitGroups(XMLImporterXSD0_15 importer)
        {
            var reInitGroups = importer.GetReInitGroups();
            if (reInitGroups == null)
            {
                return null;
            }

            // Maps each group by Id. Id 1 gives two "Reboot" definitions, one with the plain name
            // and one with the "Safety_" prefix. An Id above 1 gives a "DefaultReInit" definition
            // with the plain name and a "StoreOnDevice" one with the prefixed name. An Id below 1
            // gives one definition with an empty first argument. For example, Id 3 named "Motor"
            // yields "Motor" and "Safety_Motor", both with Id 3.
            return reInitGroups.Where(reInitGroup => reInitGroup != null)
                .SelectMany(reInitGroup => reInitGroup.Id != 1u
                    ? reInitGroup.Id <= 1u
                        ? new[] { new Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition.ReInitGroupDefinition(string.Empty, reInitGroup.Name, reInitGroup.Id) }
                        : new[]
                        {
                            new Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition.ReInitGroupDefinition("DefaultReInit", reInitGroup.Name, reInitGroup.Id),
                            new Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition.ReInitGroupDefinition("StoreOnDevice", SafetyReInitGroupPrefix + reInitGroup.Name, reInitGroup.Id)
                        }
                    : new[]
                    {
                        new Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition.ReInitGroupDefinition("Reboot", reInitGroup.Name, reInitGroup.Id),
                        new Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition.ReInitGroupDefinition("Reboot", SafetyReInitGroupPrefix + reInitGroup.Name, reInitGroup.Id)
                    }).ToList();
        }

        private IEnumerable<EngpXmlExternalSource> ParseAllExternalSources(XMLImporterXSD0_15 importer)
        {
            var externalSources = importer.GetExternalSources();
            // Copies the name and id string format of each non-null external source. If the
            // importer returns no collection, the result is null.
            return externalSources?.Where(externalSource => externalSource != null)
                .Select(externalSource => new EngpXmlExternalSource(externalSource.Name, externalSource.ExternalIdStringFormat)).ToList();
        }
    }
}
