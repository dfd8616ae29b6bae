/*
 * Converts the data type, re-init group, external source, physical quantity, tool group and role
 * sections supplied by an XSD 0.13 importer into definition objects. Each Parse method reads one
 * section from the importer and returns null when the importer returns null for that section.
 * Otherwise it returns a fully built list. Translated names and symbols come from the translation
 * CSV results. Each result is grouped by language, and its text is appended to a builder that
 * starts with the default text from the XML. Unions depend on simple type and enum definitions
 * built elsewhere, which are passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ToolGroupDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
    public partial class DeviceXmlInterpreterXSD0_13 : XMLInterpreterBase.DeviceXmlInterpreter
    {
        /// <summary>
        /// Builds one union definition for each data type whose Item is a union type; other data
        /// types are skipped. Each union's members come from the combined simple and enum
        /// definitions. Its default member is the first member whose default name equals
        /// DefaultUnionDataTypeName, or null when no member has that name.
        /// </summary>
        private IEnumerable<IUnionDataTypeDefinition> ParseAllUnions(XMLImporterXSD0_13 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IEnumerable<IDataTypeDefinition> simpleTypesList,
            IEnumerable<IEnumDataTypeDefinition> enumDefinitionList)
        {
            // ToList creates a new list, so AddRange extends that copy and leaves the caller's
            // simpleTypesList untouched.
            var typeList = simpleTypesList.ToList();
            typeList.AddRange(enumDefinitionList);
            var dataTypesXml = importer.GetDataTypes();

            if (dataTypesXml == null)
            {
                return null;
            }

            var unions = new List<IUnionDataTypeDefinition>();

            foreach (var dataType in dataTypesXml)
            {
                if (dataType.Item is
                    ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType unionType)
                {
                    // Each union gets its own list. When the union names no member types, it
                    // accepts every candidate type.
                    var unionDataTypeDefinitions = typeList.ToList();
                    if (unionType.UnionDataTypes != null)
                    {
                        // A candidate is kept when its default name matches a listed name, and
                        // candidate order is kept. Example: candidates A, B, C with listed names C
                        // and A give [A, C]. A listed name with no matching candidate is dropped
                        // without notice.
                        unionDataTypeDefinitions = typeList
                            .Where(x =>
                                unionType.UnionDataTypes.Any(y =>
                                    y.Name == x.Name.DefaultValue)).ToList();
                    }

                    var translationLookup = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);

                    var mainTranslationText = GetDataTypeDefinitionLocalizedName(dataType, translationLookup);

                    // Unions are created with an empty attribute list.
                    unions.Add(new UnionDataTypeDefinition(dataType.Id, (LocalizedString)mainTranslationText,
                        (IEnumerable<IPropertyDefinitionAttribute>)
                        new List<IPropertyDefinitionAttribute>(),
                        unionDataTypeDefinitions, unionDataTypeDefinitions.FirstOrDefault(x =>
                            x.Name.DefaultValue == unionType.DefaultUnionDataTypeName)));
                }
            }

            return unions;
        }

        /// <summary>
        /// Maps each non-null re-init group to a definition whose short description depends only on
        /// Id.
        /// </summary>
        private IEnumerable<IReInitGroupDefinition> ParseAllReInitGroups(XMLImporterXSD0_13 importer)
        {
            var reInitGroupDefinitions = importer.GetReInitGroups();

            if (reInitGroupDefinitions == null)
            {
                return null;
            }

            return reInitGroupDefinitions.Where(reInitGroup => reInitGroup != null).Select(reInitGroup =>
            {
                var short_description = string.Empty;
                // Id 1 yields "Reboot" and any Id above 1 (for example 3) yields "DefaultReInit".
                // Id 0 or a negative Id keeps the empty string.
                if (reInitGroup.Id == 1)
                {
                    short_description = "Reboot";
                }

                if (reInitGroup.Id > 1)
                {
                    short_description = "DefaultReInit";
                }

                return new ReInitGroupDefinition(short_description,
                    reInitGroup.Name, reInitGroup.Id);
            }).ToList();
        }

        /// <summary>
        /// Returns null when the importer has no external sources; otherwise returns one definition
        /// for each non-null entry, keeping its name and id string format.
        /// </summary>
        private IEnumerable<EngpXmlExternalSource> ParseAllExternalSources(XMLImporterXSD0_13 importer)
        {
            var externalSources = importer.GetExternalSources();
            return externalSources?.Where(externalSource => externalSource != null).Select(externalSource =>
                    new EngpXmlExternalSource(externalSource.Name, externalSource.ExternalIdStringFormat))
                .ToList();
        }

        /// <summary>
        /// Builds each non-null physical quantity together with its units. Quantity and unit names
        /// and symbols are extended with every language found in the translation results.
        /// </summary>
        private IEnumerable<IPhysicalQuantityDefinition> ParseAllPhysicalQuantities(XMLImporterXSD0_13 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            var physicalQuantities = importer.GetPhysicalQuantities();

            if (physicalQuantities == null)
            {
                return null;
            }

            var list = new List<PhysicalQuantityDefinition>();

            foreach (var physicalQuantity in physicalQuantities)
            {
                if (physicalQuantity == null)
                {
                    continue;
                }

                // Groups the translation results by language. Each element is the UnitTranslations
                // entry keyed "U" plus the quantity Id, for example "U7" for Id 7. A null
                // interpreter list leaves the lookup null, so only the XML text is used.
                var unitTranslations = translationCsvInterpreters?.ToLookup(x => x.Language,
                    y => y.UnitTranslations[string.Format("U{0}", physicalQuantity.Id)]);

                var nameParameterList = new StringBuilder(physicalQuantity.Name);
                var symbolParameterList = new StringBuilder(physicalQuantity.Symbol);

                if (unitTranslations != null)
                {
                    foreach (var unitTranslation in unitTranslations)
                    {
                        // The outer FirstOrDefault takes the first result for that language, so
                        // later results with the same language are ignored. The inner one takes
                        // the first item of that result's entry. A missing item passes null to the
                        // helper.
                        var translation = unitTranslation.FirstOrDefault()?.FirstOrDefault();
                        LocalizedStringHelper.AppendTranslationToBuilder(nameParameterList, unitTranslation.Key,
                            translation?.Name);
                        LocalizedStringHelper.AppendTranslationToBuilder(symbolParameterList, unitTranslation.Key,
                            translation?.Symbol);
                    }
                }

                // This same list instance is given to the quantity's constructor and is filled in
                // the loop below. Each unit can then receive the already built quantity as its
                // parent.
                var physicalUnitList = new List<PhysicalUnitDefinition>();

                var physicalQuantityDefinition = new PhysicalQuantityDefinition(physicalQuantity.Id,
                        (LocalizedString)nameParameterList.ToString(), (LocalizedString)symbolParameterList.ToString(),
                        (IEnumerable<IPhysicalUnitDefinition>)physicalUnitList);

                foreach (var physicalUnitDefinitionXml in physicalQuantity.PhysicalUnitDefinition)
                {
                    var mainLocalizedNameBuilder = new StringBuilder(physicalUnitDefinitionXml.Name);
                    var mainLocalizedSymbolBuilder = new StringBuilder(physicalUnitDefinitionXml.Symbol);

                    if (unitTranslations != null)
                    {
                        foreach (var unitTranslation in unitTranslations)
                        {
                            // Within the quantity's translation item, a unit translation is
                            // matched when its Identifier ends with "." plus the unit Id. For
                            // example, unit Id 3 matches an identifier ending in ".3".
                            var translation =
                                unitTranslation.FirstOrDefault()?.FirstOrDefault()?.UnitList?.FirstOrDefault(x =>
                                    x.Identifier.EndsWith(string.Format(".{0}", physicalUnitDefinitionXml.Id)));

                            LocalizedStringHelper.AppendTranslationToBuilder(mainLocalizedNameBuilder,
                                unitTranslation.Key, translation?.Name);
                            LocalizedStringHelper.AppendTranslationToBuilder(mainLocalizedSymbolBuilder,
                                unitTranslation.Key, translation?.Symbol);
                        }
                    }

                    // Units are created with an empty attribute list and refer back to the
                    // quantity that owns them.
                    physicalUnitList.Add(new PhysicalUnitDefinition(physicalUnitDefinitionXml.Id,
                        (LocalizedString)mainLocalizedNameBuilder.ToString(),
                        (LocalizedString)mainLocalizedSymbolBuilder.ToString(), physicalQuantityDefinition,
                        (IEnumerable<IPropertyDefinitionAttribute>)
                        new List<IPropertyDefinitionAttribute>()));
                }

                // The quantity is added only after all of its units have been appended to
                // physicalUnitList.
                list.Add(physicalQuantityDefinition);
            }

            return list;
        }

        /// <summary>
        /// Builds one tool group definition for each non-null tool group. Translations are looked
        /// up under the key "T" plus the group Id, for example "T4" for Id 4.
        /// </summary>
        private IEnumerable<IToolGroupDefinition> ParseAllToolGroups(XMLImporterXSD0_13 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            var toolGroups = importer.GetToolGroups();

            if (toolGroups == null)
            {
                return null;
            }

            return toolGroups.Where(toolGroup => toolGroup != null).Select(toolGroup =>
            {
                var toolTranslations = translationCsvInterpreters?.ToLookup(x => x.Language,
                    y => y.ToolGroupTranslations[string.Format("T{0}", toolGroup.Id)]);
                var nameParameterList = new StringBuilder(toolGroup.Name);

                // Without translation results, the name is just the default name from the XML.
                if (toolTranslations == null)
                {
                    return new ToolGroupDefinition(toolGroup.Id,
                        (LocalizedString)nameParameterList.ToString());
                }

                foreach (var translation in toolTranslations)
                {
                    // As with units, only the first result for each language and the first item in
                    // its entry are used.
                    var localizedItem = translation.FirstOrDefault()?.FirstOrDefault();
                    LocalizedStringHelper.AppendTranslationToBuilder(nameParameterList, translation.Key,
                        localizedItem?.Name);
                }

                return new ToolGroupDefinition(toolGroup.Id,
                    (LocalizedString)nameParameterList.ToString());
            }).ToList();
        }

        /// <summary>
        /// Returns null when the importer has no roles; otherwise returns one role definition for
        /// each non-null role, built from its Id and Name.
        /// </summary>
        private IEnumerable<EngpXmlRoleDefinition> ParseAllRoles(XMLImporterXSD0_13 importer)
        {
            var roles = importer.GetRoles();
            if (roles == null)
            {
                return null;
            }

            return roles.Where(role => role != null).Select(role => new EngpXmlRoleDefinition(role.Id, role.Name)).ToList();
        }
    }
}
