/*
 * Builds a device's general definitions from an XSD 0.14 importer: physical quantities with their
 * units, tool groups, roles and associations. Each parse method reads one list from the importer
 * and returns null when the importer gives null, so callers can tell "absent" from "empty".
 * Quantity, unit and tool group names and symbols start from the XML text; then, for each language
 * in the translation results, a translation is added through
 * LocalizedStringHelper.AppendTranslationToBuilder. Associations are sent to a specific
 * interpreter chosen by their name.
 */
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ToolGroupDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.Commissioning.Common.Interfaces.Types;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14
{
    public partial class DeviceXmlInterpreterXSD0_14 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Parses all the physical quantities defined in the importer
        /// </summary>
        private IEnumerable<IPhysicalQuantityDefinition> ParseAllPhysicalQuantities(XMLImporterXSD0_14 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            var physicalQuantities = importer.GetPhysicalQuantities();
            if (physicalQuantities == null)
            {
                return null;
            }

            var parsedQuantities = new List<PhysicalQuantityDefinition>();

            foreach (var physicalQuantity in physicalQuantities) 
            {
                // Filters null entries of the physical quantities list
                if (physicalQuantity == null)
                {
                    continue;
                }

                // Get the translation items for this physical quantity id
                var translationItems = translationCsvInterpreters?
                    .ToLookup(
                        x => x.Language,
                        y => y.UnitTranslations[$"U{physicalQuantity.Id}"]);

                // Builders start with the untranslated XML text so each language's translation is
                // added to the same string.
                var name = new StringBuilder(physicalQuantity.Name);
                var symbol = new StringBuilder(physicalQuantity.Symbol);

                if (translationItems != null)
                {
                    foreach (var item in translationItems)
                    {
                        // Takes the first translation result for this language and the first entry
                        // within it; if either is missing, a null name and symbol are passed on to
                        // the helper.
                        var translation = item.FirstOrDefault()?.FirstOrDefault();

                        LocalizedStringHelper.AppendTranslationToBuilder(name, item.Key, translation?.Name);
                        LocalizedStringHelper.AppendTranslationToBuilder(symbol, item.Key, translation?.Symbol);
                    }
                }

                // Also instantiate all their units
                var units = new List<PhysicalUnitDefinition>();

                // The quantity is created before its units because each unit is constructed with
                // the quantity as its parent; the units list is filled afterwards in the loop
                // below.
                var parsedQuantity = new PhysicalQuantityDefinition(physicalQuantity.Id, name.ToString(), symbol.ToString(), units);

                // Unit entries are not checked for null here, unlike the quantities themselves.
                foreach (var physicalUnitDefinitionXml in physicalQuantity.PhysicalUnitDefinition)
                {
                    var unitName = new StringBuilder(physicalUnitDefinitionXml.Name);
                    var unitSymbol = new StringBuilder(physicalUnitDefinitionXml.Symbol);

                    if (translationItems != null)
                    {
                        foreach (var item in translationItems)
                        {
                            // The unit translation is found inside the quantity's translation by
                            // an identifier ending in "." plus the unit Id, so unit Id 3 matches
                            // "U5.3" but not "U5.13".
                            var translationItem = item.FirstOrDefault()?.FirstOrDefault()?.UnitList?.FirstOrDefault(x => x.Identifier.EndsWith($".{physicalUnitDefinitionXml.Id}"));
                            
                            LocalizedStringHelper.AppendTranslationToBuilder(unitName, item.Key, translationItem?.Name);
                            LocalizedStringHelper.AppendTranslationToBuilder(unitSymbol, item.Key, translationItem?.Symbol);
                        }
                    }

                    // Every unit gets its own empty attribute list.
                    var unit = new PhysicalUnitDefinition(physicalUnitDefinitionXml.Id, unitName.ToString(), unitSymbol.ToString(), parsedQuantity, new List<IPropertyDefinitionAttribute>());
                    units.Add(unit);
                }

                // Quantities whose unit list is empty are still added.
                parsedQuantities.Add(parsedQuantity);
            }

            return parsedQuantities;
        }

        /// <summary>
        /// Parses all the tool groups defined in the importer
        /// </summary>
        private IEnumerable<IToolGroupDefinition> ParseAllToolGroups(XMLImporterXSD0_14 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            var toolGroups = importer.GetToolGroups();
            if (toolGroups == null)
            {
                return null;
            }

            // Null tool groups are dropped, and ToList runs the projection once, here, instead of
            // each time the result is enumerated.
            return toolGroups.Where(toolGroup => toolGroup != null).Select(toolGroup =>
            {
                // Same per-language lookup as for quantities, keyed by "T" plus the tool group Id
                // (Id 4 gives "T4").
                var translationItems = translationCsvInterpreters?
                    .ToLookup(
                        x => x.Language,
                        y => y.ToolGroupTranslations[$"T{toolGroup.Id}"]);

                var name = new StringBuilder(toolGroup.Name);

                if (translationItems != null)
                {
                    foreach (var item in translationItems)
                    {
                        var translation = item.FirstOrDefault()?.FirstOrDefault();

                        LocalizedStringHelper.AppendTranslationToBuilder(name, item.Key, translation?.Name);
                    }
                }

                // Tool groups keep only the Id and the combined localized name.
                return new ToolGroupDefinition(toolGroup.Id, name.ToString());
            }).ToList();
        }

        /// <summary>
        /// Parses all the roles defined in the importer
        /// </summary>
        private IEnumerable<EngpXmlRoleDefinition> ParseAllRoles(XMLImporterXSD0_14 importer)
        {
            var roles = importer.GetRoles();
            if (roles == null)
            {
                return null;
            }

            // Roles take their Id and Name as given; unlike quantities and tool groups, no
            // translation is applied.
            return roles.Where(role => role != null).Select(role => new EngpXmlRoleDefinition(role.Id, role.Name)).ToList();
        }

        /// <summary>
        /// Parses all the associations defined in the importer
        /// </summary>
        private IEnumerable<IAssociationDefinition> ParseAllAssociations(XMLImporterXSD0_14 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // Stays empty when no association has a recognized name, in which case an empty list
            // is returned rather than null.
            var associations = new List<IAssociationDefinition>();

            var parsedAssociations = importer.GetAssociations();
            if (parsedAssociations != null)
            {
                foreach (var association in parsedAssociations)
                {
                    // Exact, case-sensitive name match decides which interpreter handles the
                    // association; names not listed in this chain are skipped without error.
                    if (association.AssociationName == "RecordSetTransitionDescription")
                    {
                        var interpretedAssociation = RecordSetTransitionsDescriptionInterpreterXSD0_14.CreateAssociation(association, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                        // An interpreter may return null, and such results are left out of the
                        // list.
                        if (interpretedAssociation != null)
                        {
                            associations.Add(interpretedAssociation);
                        }
                    }
                    else if (association.AssociationName == "RecordSetTypeToMethodDescription")
                    {
                        var interpretedAssociation = RecordSetsDescriptionInterpreterXSD0_14.CreateAssociation(association, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                        if (interpretedAssociation != null)
                        {
                            associations.Add(interpretedAssociation);
                        }
                    }
                    else if (association.AssociationName == "RecordSetTypeToGroupDescription")
                    {
                        var interpretedAssociation = RecordSetGroupsDescriptionInterpreterXSD0_14.CreateAssociation(association, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                        if (interpretedAssociation != null)
                        {
                            associations.Add(interpretedAssociation);
                        }
                    }
                    else if (association.AssociationName == "TraceSignalCommonListDescription")
                    {
                        // The trace signal interpreter only needs the translations, not the
                        // interpreted object provider.
                        var interpretedAssociation = TraceSignalCommonListDescriptionInterpreterXSD0_14.CreateAssociation(association, translationCsvInterpreters);
                        if (interpretedAssociation != null)
                        {
                            associations.Add(interpretedAssociation);
                        }
                    }
                    else if (association.AssociationName == "CompatibilityFlagsDescription")
                    {
                        // Compatibility flags use the object provider but no translations.
                        var interpretedAssociation = CompatibilityFlagsDescriptionInterpreterXSD0_14.CreateAssociation(association, engpXmlInterpretedObjectProvider);
                        if (interpretedAssociation != null)
                        {
                            associations.Add(interpretedAssociation);
                        }
                    }
                }

                return associations;
            }

            // Reached only when the importer gives no associations at all.
            return null;
        }
    }
}
