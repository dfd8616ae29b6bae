/*
 * Turns the data-type, re-init-group and location-group sections read by an XMLImporterCurrent
 * into definition objects. Simple types without an enum value list become DataTypeDefinition
 * objects, simple types with one become EnumDataTypeDefinition objects, and union types are built
 * by picking members from the already parsed simple and enum definitions. Because of that,
 * ParseAllEnums takes the simple-type list to choose each enum's base type, and ParseAllUnions
 * needs both lists already built and not null. Display names are the XML name with per-language
 * translations from the translation CSV results appended, in the order of the language keys of a
 * lookup. Each parse method returns null when the importer yields no array for its section.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.LocationGroupDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent
{
    /// <summary>
    /// This class implements methods to parse device xml components which describe the data types and location groups of its configuration parameters.
    /// </summary>
    public partial class DeviceXmlInterpreterCurrent : DeviceXmlInterpreter
    {
        /// <summary>
        /// Prepended to a re-init group's name to build the second, safety variant that
        /// ParseAllReInitGroups creates for every group whose Id is not 0.
        /// </summary>
        private const string SafetyReInitGroupPrefix = "Safety_";

        /// <summary>
        /// Parses all enums contained in the data types of the device xml.
        /// </summary>
        /// <returns>Returns the parsed enums or null if the device xml contains no data types.</returns>
        private IEnumerable<IEnumDataTypeDefinition> ParseAllEnums(
            XMLImporterCurrent importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IReadOnlyList<IDataTypeDefinition> simpleTypesList)
        {
            // Each parse method fetches the whole data-type array again and filters it by item
            // kind, so one array feeds simple types, enums and unions alike.
            ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] dataTypes = importer.GetDataTypes();
            if (dataTypes == null)
            {
                // Null here means the importer returned no data types at all, while an empty list
                // means data types exist but none of them is an enum.
                return null;
            }

            var allParsedEnums = new List<IEnumDataTypeDefinition>();

            foreach (ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType in dataTypes)
            {
                // Only simple types that carry an enum value list count as enums;
                // ParseAllSimpleTypes uses the opposite test, so each simple type lands in exactly
                // one of the two lists.
                if (!(dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType simpleType) ||
                    simpleType.EnumValueList == null)
                {
                    continue;
                }

                // These lists are handed to the constructor while still empty and filled
                // afterwards, because every EnumEntry and every mapping needs the already
                // constructed enumDataTypeDefinition as its parent.
                var allChildEnums = new List<EnumEntry>();
                var allExternalMappings = new List<FieldbusDataTypeMappingDefinition>();
                ILookup<string, IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems =
                    GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                string dataTypeTranslationName = GetDataTypeDefinitionLocalizedName(dataType, allLanguagesTranslationItems);
                // The enum's underlying simple type is chosen from the previously parsed simple
                // types by matching byte size and signedness.
                var enumDataTypeDefinition = new EnumDataTypeDefinition(
                    dataType.Id,
                    dataTypeTranslationName,
                    allChildEnums,
                    EnumBaseTypeHelper.GetEnumSimpleType(
                        simpleTypesList,
                        simpleType.ByteSize,
                        simpleType.ValueSigned),
                    new FieldbusDataTypeMappingDefinitionAttribute(allExternalMappings));

                foreach (ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleTypeEnumValueDefinition enumValueDefinition in simpleType.EnumValueList)
                {
                    // The untranslated XML name is the starting text, and each language's
                    // translation is appended to it in lookup key order.
                    var sb = new StringBuilder(enumValueDefinition.Name);
                    if (allLanguagesTranslationItems != null)
                    {
                        //Order of parameters which are passed to AppendTranslationToBuilder is important. We need to take care of the order of languages in the csv files. To respect this condition we need to use the keys of our look up object.
                        foreach (IGrouping<string,IEnumerable<DataTypeTranslationItem> > translationItem in allLanguagesTranslationItems)
                        {
                            // Each group holds one sequence per CSV result of that language; only
                            // the first result's first item is used, and its enum list is searched
                            // for the key "EN" plus the entry Id, so entry Id 3 looks up "EN3".
                            // Any missing link in the chain yields null, which is still passed on
                            // for that language.
                            var enumTranslationName = translationItem
                                .FirstOrDefault()
                                ?.FirstOrDefault()?.EnumsList?.FirstOrDefault(x => x.Key == $"EN{enumValueDefinition.Id}")?.Name;

                            LocalizedStringHelper.AppendTranslationToBuilder(sb, translationItem.Key, enumTranslationName);
                        }
                    }

                    // The entry receives the shared sibling list itself, which keeps growing as
                    // later entries are added, together with its parent enum definition.
                    allChildEnums.Add(new EnumEntry(
                        enumValueDefinition.Id,
                        sb.ToString(),
                        allChildEnums,
                        enumDataTypeDefinition));
                }

                // Mappings are optional; null elements inside the array are skipped rather than
                // turned into empty mappings.
                if (simpleType.ExternalMappings != null)
                {
                    foreach (ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleTypeExternalMapping xmlDataTypeExternalMapping in simpleType.ExternalMappings)
                    {
                        if (xmlDataTypeExternalMapping == null)
                        {
                            continue;
                        }

                        allExternalMappings.Add(new FieldbusDataTypeMappingDefinition(
                            xmlDataTypeExternalMapping.ExternalSourceName,
                            xmlDataTypeExternalMapping.ExternalDataTypeName,
                            enumDataTypeDefinition));
                    }
                }

                allParsedEnums.Add(enumDataTypeDefinition);
            }

            return allParsedEnums;
        }

        /// <summary>
        /// Builds a DataTypeDefinition for every simple type without an enum value list, with the
        /// same naming and mapping steps as ParseAllEnums; returns null when the importer yields no
        /// data types.
        /// </summary>
        private IEnumerable<IDataTypeDefinition> ParseAllSimpleTypes(
            XMLImporterCurrent importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] dataTypes = importer.GetDataTypes();
            if (dataTypes == null)
            {
                return null;
            }

            var allParsedSimpleTypes = new List<IDataTypeDefinition>();

            foreach (ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType in dataTypes)
            {
                if (!(dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType simpleType) ||
                    simpleType.EnumValueList != null)
                {
                    continue;
                }

                var allExternalMappings = new List<FieldbusDataTypeMappingDefinition>();
                ILookup<string, IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems =
                    GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                string dataTypeTranslationName = GetDataTypeDefinitionLocalizedName(dataType, allLanguagesTranslationItems);
                // The bit size is the byte size times 8, so a ByteSize of 4 gives 32; the mapping
                // list is again passed empty and filled below, because each mapping refers back to
                // this definition.
                var dataTypeDefinition = new DataTypeDefinition(
                    dataType.Id,
                    dataTypeTranslationName,
                    GetTypeByDeviceXmlDataTypeRequirements(dataType.Name, simpleType.ByteSize, simpleType.ValueSigned),
                    simpleType.ByteSize * 8u,
                    simpleType.ValueSigned,
                    new FieldbusDataTypeMappingDefinitionAttribute(allExternalMappings));

                if (simpleType.ExternalMappings != null)
                {
                    foreach (ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleTypeExternalMapping xmlDataTypeExternalMapping in simpleType.ExternalMappings)
                    {
                        if (xmlDataTypeExternalMapping == null)
                        {
                            continue;
                        }

                        allExternalMappings.Add(new FieldbusDataTypeMappingDefinition(
                            xmlDataTypeExternalMapping.ExternalSourceName,
                            xmlDataTypeExternalMapping.ExternalDataTypeName,
                            dataTypeDefinition));
                    }
                }

                allParsedSimpleTypes.Add(dataTypeDefinition);
            }

            return allParsedSimpleTypes;
        }

        /// <summary>
        /// Starts from the XML name and, for each language key in lookup order, appends the Name of
        /// the first translation item of that language's first CSV result; with no lookup the plain
        /// XML name is returned.
        /// </summary>
        private static string GetDataTypeDefinitionLocalizedName(
            ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType,
            ILookup<string, IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems)
        {
            var dataTypeDefinitionName = new StringBuilder(dataType.Name);
            if (allLanguagesTranslationItems == null)
            {
                return dataTypeDefinitionName.ToString();
            }

            foreach (IGrouping<string, IEnumerable<DataTypeTranslationItem>> translationItems in allLanguagesTranslationItems)
            {
                dataTypeDefinitionName.AppendTranslationToBuilder(
                    translationItems.Key,
                    translationItems.FirstOrDefault()?.FirstOrDefault()?.Name);
            }

            return dataTypeDefinitionName.ToString();
        }

        /// <summary>
        /// Produces one lookup entry per CSV result keyed by its Language. ToLookup keeps keys in
        /// order of first appearance and groups results of the same language under one key, which
        /// is why callers take FirstOrDefault on each group. The item sequence is read with the key
        /// "DT" plus the data type Id, so Id 12 reads "DT12". Null input gives null, and callers
        /// then fall back to untranslated names.
        /// </summary>
        private static ILookup<string, IEnumerable<DataTypeTranslationItem>> GetAllDataTypeTranslationItems(
            ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType,
            IEnumerable<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            if (translationCsvInterpreters == null)
            {
                return null;
            }

            return translationCsvInterpreters
                //language has to be the key of the lookup here since we have to respect the order of the languages when we use the values of all lookup keys.
                .ToLookup(x => x.Language, y => y.DataTypeTranslations[$"DT{dataType.Id}"]);
        }

        #region Union
        /// <summary>
        /// Pools the simple and enum definitions as candidate members; the pool is built before the
        /// null check, so both lists must be non-null even when the importer has no data types.
        /// </summary>
        private IEnumerable<IUnionDataTypeDefinition> ParseAllUnions(
            XMLImporterCurrent importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IEnumerable<IDataTypeDefinition> simpleTypesList,
            IEnumerable<IEnumDataTypeDefinition> enumDefinitionList)
        {
            List<IDataTypeDefinition> dataTypeDefinitions = simpleTypesList
                .ToList();
            dataTypeDefinitions.AddRange(enumDefinitionList);

            ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] dataTypes = importer.GetDataTypes();
            if (dataTypes == null)
            {
                return null;
            }

            var allParsedUnions = new List<IUnionDataTypeDefinition>();

            foreach (ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition dataType in dataTypes)
            {
                if (dataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType unionType)
                {
                    // Each union gets its own copy of the pool; without a UnionDataTypes list
                    // every simple and enum definition becomes a member, otherwise only candidates
                    // whose default name equals one of the listed names.
                    List<IDataTypeDefinition> allChildrenTypeDefinitions = dataTypeDefinitions.ToList();
                    if (unionType.UnionDataTypes != null)
                    {
                        allChildrenTypeDefinitions = dataTypeDefinitions
                            .Where(
                                x => unionType.UnionDataTypes.Any(
                                    y => y.Name == x.Name.DefaultValue))
                            .ToList();
                    }

                    ILookup<string, IEnumerable<DataTypeTranslationItem>> allLanguagesTranslationItems =
                        GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                    var localizedName = GetDataTypeDefinitionLocalizedName(dataType, allLanguagesTranslationItems);

                    // The default member is the first child whose default name equals
                    // DefaultUnionDataTypeName, or null when none matches; no extra attributes are
                    // attached.
                    allParsedUnions.Add(new UnionDataTypeDefinition(
                        dataType.Id,
                        localizedName,
                        new List<IPropertyDefinitionAttribute>(),
                        allChildrenTypeDefinitions,
                        allChildrenTypeDefinitions.FirstOrDefault(x => x.Name.DefaultValue == unionType.DefaultUnionDataTypeName)));
                }
            }

            return allParsedUnions;
        }
        #endregion

        #region ReInitGroup

        /// <summary>
        /// Drops null entries and expands each group by Id: Id 0 gives one definition with an empty
        /// first argument, Id 1 gives a "Reboot" pair, and every other Id gives "DefaultReInit" for
        /// the plain name plus "StoreOnDevice" for the safety name. For example Id 2 named "Motor"
        /// yields DefaultReInit/Motor and StoreOnDevice/Safety_Motor, both with Id 2. ToList runs
        /// the query once so repeated enumeration does not create new objects.
        /// </summary>
        private IEnumerable<IReInitGroupDefinition> ParseAllReInitGroups(
            XMLImporterCurrent importer)
        {
            ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] reInitGroups = importer.GetReInitGroups();
            if (reInitGroups == null)
            {
                return null;
            }

            return reInitGroups.Where(reInitGroup => reInitGroup != null)
                .SelectMany(reInitGroup =>
                {
                    switch (reInitGroup.Id)
                    {
                        case 0:
                            return new[] { new ReInitGroupDefinition(string.Empty, reInitGroup.Name, reInitGroup.Id) };
                        case 1:
                            return new[]
                            {
                                new ReInitGroupDefinition("Reboot", reInitGroup.Name, reInitGroup.Id),
                                new ReInitGroupDefinition("Reboot", SafetyReInitGroupPrefix + reInitGroup.Name, reInitGroup.Id),
                            };
                        default:
                            return new[]
                            {
                                new ReInitGroupDefinition("DefaultReInit", reInitGroup.Name, reInitGroup.Id),
                                new ReInitGroupDefinition("StoreOnDevice", SafetyReInitGroupPrefix + reInitGroup.Name, reInitGroup.Id),
                            };
                    }
                })
                .ToList();
        }

        #endregion

        #region LocationGroup
        /// <summary>
        /// Maps each non-null location group one to one onto a LocationGroupDefinition with its Id
        /// and Name, keeping XML order; returns null when the importer yields no location groups.
        /// </summary>
        private IEnumerable<ILocationGroupDefinition> ParseAllLocationGroups(
            XMLImporterCurrent importer)
        {
            ZalleviaMotorcontrollerDescriptionCommonLocationGroupDefinition[] locationGroups = importer.GetLocationGroups();
            if (locationGroups == null)
            {
                return null;
            }

            return locationGroups.Where(locationGroup => locationGroup != null)
                .Select(locationGroup => new LocationGroupDefinition(locationGroup.Id, locationGroup.Name))
                .ToList();
        }
        #endregion
    }
}
