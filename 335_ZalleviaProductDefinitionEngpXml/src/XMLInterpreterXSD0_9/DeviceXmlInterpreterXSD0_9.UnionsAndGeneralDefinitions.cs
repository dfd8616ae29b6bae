/*
 * Converts the collections read by the importer into definition objects: union data types, re-init
 * groups, physical quantities with their units, tool groups, roles and associations. Each method
 * first asks the importer for one collection and returns null when the importer returns null,
 * otherwise a new list. Localized names are built by starting a StringBuilder with the XML text
 * and appending, for each translation CSV result, that language's entry through
 * LocalizedStringHelper. Union parsing needs the simple and enum types parsed beforehand, and each
 * physical unit keeps a reference to the quantity that owns it.
 */
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9.Associations;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ToolGroupDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    public partial class DeviceXmlInterpreterXSD0_9 : DeviceXmlInterpreter
    {
        /// <returns>
        /// Parsed UnionDataTypes of device.
        /// </returns>
        private IEnumerable<IUnionDataTypeDefinition> ParseAllUnions(
            XMLImporterXSD0_9 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IEnumerable<IDataTypeDefinition> simpleTypesList,
            IEnumerable<IEnumDataTypeDefinition> enumDefinitionList)
        {
            // Unions may refer to simple types and to enums, so both are merged into one new
            // candidate list; ToList copies, so adding the enums leaves the caller's
            // simpleTypesList untouched.
            var allDataTypesList = simpleTypesList.ToList();
            allDataTypesList.AddRange(enumDefinitionList);

            var dataTypes = importer.GetDataTypes();
            if (dataTypes == null)
            {
                // Null, not an empty list, signals that the device description has no data-type
                // section at all.
                return null;
            }

            var unions = new List<IUnionDataTypeDefinition>();

            foreach (var dataType in dataTypes)
            {
                // Only union entries are handled here; every other data-type kind fails the cast
                // and is skipped.
                var unionType = dataType.Item as ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType;
                if (unionType != null)
                {
                    // When the union names no member types, it accepts every simple and enum type;
                    // a copy is taken so each union owns its own list.
                    var innerDataTypes = allDataTypesList.ToList();
                    if (unionType.UnionDataTypes != null)
                    {
                        // Members are matched by comparing the XML name with the candidate's
                        // default name; listed names with no parsed type are silently dropped, and
                        // the result keeps the order of allDataTypesList rather than the XML
                        // order.
                        innerDataTypes = allDataTypesList
                            .Where(x => unionType.UnionDataTypes.Any(y => y.Name == x.Name.DefaultValue)).ToList();
                    }

                    // The translated name is looked up from the CSV results for this data type and
                    // merged into one localized name.
                    var translationItems = GetAllDataTypeTranslationItems(dataType, translationCsvInterpreters);
                    var localizedName = GetDataTypeDefinitionLocalizedName(dataType, translationItems);
                    
                    // If DefaultUnionDataTypeName matches none of the chosen members, or is
                    // absent, the default passed is null.
                    unions.Add(
                        new UnionDataTypeDefinition(
                            dataType.Id, 
                            localizedName,
                            new List<IPropertyDefinitionAttribute>(),
                            innerDataTypes,
                            // take the default data type from the list if it is present
                            innerDataTypes.FirstOrDefault(x => x.Name.DefaultValue == unionType.DefaultUnionDataTypeName)));
                }
            }

            // An empty list here means a data-type section exists but contains no unions.
            return unions;
        }

        /// <returns>
        /// Parsed ReInitGroupDefinitions of device.
        /// </returns>
        private IEnumerable<IReInitGroupDefinition> ParseAllReInitGroups(
            XMLImporterXSD0_9 importer)
        {
            var allReInitGroups = importer.GetReInitGroups();
            if (allReInitGroups == null)
            {
                return null;
            }

            // Null entries are skipped. The internal name depends only on Id: Id 1 gives "Reboot",
            // any larger Id such as 3 gives "DefaultReInit", and 0 or a negative Id leaves the
            // empty string; the XML name is passed alongside.
            return allReInitGroups.Where(reInitGroup => reInitGroup != null).Select(reInitGroup =>
                {
                    var reInitGroupName = string.Empty;
                    if (reInitGroup.Id == 1)
                    {
                        reInitGroupName = "Reboot";
                    }
                    else if(reInitGroup.Id > 1)
                    {
                        reInitGroupName = "DefaultReInit";
                    }

                    return new ReInitGroupDefinition(reInitGroupName, reInitGroup.Name, reInitGroup.Id);
                }).ToList();
        }

        private IEnumerable<IPhysicalQuantityDefinition> ParseAllPhysicalQuantities(
            XMLImporterXSD0_9 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            var physicalQuantities = importer.GetPhysicalQuantities();
            if (physicalQuantities == null)
            {
                return null;
            }

            var parsedPhysicalQuantities = new List<PhysicalQuantityDefinition>();

            foreach (var physicalQuantity in physicalQuantities)
            {
                if (physicalQuantity != null)
                {
                    // Groups this quantity's unit translation by language; for Id 5 each CSV
                    // result is indexed with "U5". The lookup is null when no translation results
                    // were given.
                    var translationItemsList =
                        translationCsvInterpreters?.ToLookup(x => x.Language, y => y.UnitTranslations[$"U{physicalQuantity.Id}"]);

                    // The XML name and symbol are the starting text, and each language's
                    // translation is appended to them.
                    var physicalQuantityName = new StringBuilder(physicalQuantity.Name);
                    var physicalQuantitySymbol = new StringBuilder(physicalQuantity.Symbol);
                    if (translationItemsList != null)
                    {
                        foreach (var translation in translationItemsList)
                        {
                            // The grouping value is itself a sequence, so two FirstOrDefault calls
                            // pick the first translation item; a missing item passes null to the
                            // helper.
                            var translationFirst = translation.FirstOrDefault()?.FirstOrDefault();
                            LocalizedStringHelper.AppendTranslationToBuilder(physicalQuantityName,
                                translation.Key, translationFirst?.Name);
                            LocalizedStringHelper.AppendTranslationToBuilder(physicalQuantitySymbol,
                                translation.Key, translationFirst?.Symbol);
                        }
                    }

                    // The unit list is handed to the quantity while still empty and filled below,
                    // so every unit can be created with a reference to the already-built quantity.
                    var physicalUnitDefinitions = new List<PhysicalUnitDefinition>();
                    var physicalQuantityDefinition = new PhysicalQuantityDefinition(
                        physicalQuantity.Id,
                        physicalQuantityName.ToString(),
                        physicalQuantitySymbol.ToString(),
                        physicalUnitDefinitions);

                    // Units are read without a null check on the unit collection or its entries.
                    foreach (var physicalUnitDefinitionXml in physicalQuantity.PhysicalUnitDefinition)
                    {
                        var physicalUnitDefinitionName = new StringBuilder(physicalUnitDefinitionXml.Name);
                        var physicalUnitDefinitionSymbol = new StringBuilder(physicalUnitDefinitionXml.Symbol);

                        if (translationItemsList != null)
                        {
                            foreach (var translation in translationItemsList)
                            {
                                // The quantity's translation item is looked up again for each
                                // unit, then searched for that unit's own entry.
                                var physicalQuantityTranslationItem = translation.FirstOrDefault()?.FirstOrDefault();
                                // A unit translation belongs to this unit when its identifier ends
                                // with a dot and the unit Id, for example ".2" for unit Id 2; only
                                // the first match is used.
                                var unitTranslationItem = physicalQuantityTranslationItem?.UnitList?.FirstOrDefault(x =>
                                    x.Identifier.EndsWith($".{physicalUnitDefinitionXml.Id}"));

                                LocalizedStringHelper.AppendTranslationToBuilder(physicalUnitDefinitionName,
                                    translation.Key, unitTranslationItem?.Name);
                                LocalizedStringHelper.AppendTranslationToBuilder(physicalUnitDefinitionSymbol,
                                    translation.Key, unitTranslationItem?.Symbol);
                            }
                        }

                        // The unit gets an empty attribute list and the owning quantity created
                        // above.
                        physicalUnitDefinitions.Add(
                            new PhysicalUnitDefinition(
                                physicalUnitDefinitionXml.Id,
                                physicalUnitDefinitionName.ToString(),
                                physicalUnitDefinitionSymbol.ToString(),
                                physicalQuantityDefinition,
                                new List<IPropertyDefinitionAttribute>()));
                    }

                    // The quantity is added after its units, by which time its unit list is
                    // complete.
                    parsedPhysicalQuantities.Add(physicalQuantityDefinition);
                }
            }

            // Null quantity entries were skipped, so this list can be shorter than the importer's
            // collection.
            return parsedPhysicalQuantities;
        }

        private IEnumerable<IToolGroupDefinition> ParseAllToolGroups(
            XMLImporterXSD0_9 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            var toolGroups = importer.GetToolGroups();
            if (toolGroups == null)
            {
                return null;
            }

            return toolGroups.Where(toolGroup => toolGroup != null).Select(toolGroup =>
                {
                    // Tool group translations are keyed by "T" plus the Id, for example "T7" for
                    // Id 7, and grouped by language.
                    var toolGroupTranslationItemLookup =
                        translationCsvInterpreters?.ToLookup(x => x.Language,
                            y => y.ToolGroupTranslations[$"T{toolGroup.Id}"]);

                    var toolGroupName = new StringBuilder(toolGroup.Name);
                    // Without translation results the tool group keeps only its XML name.
                    if (toolGroupTranslationItemLookup == null) return new ToolGroupDefinition(toolGroup.Id, toolGroupName.ToString());
                    foreach (var translation in toolGroupTranslationItemLookup)
                    {
                        // Only the first translation item per language is appended; a missing one
                        // passes null to the helper.
                        var toolGroupFirstItem = translation.FirstOrDefault()?.FirstOrDefault();
                        LocalizedStringHelper.AppendTranslationToBuilder(toolGroupName,
                            translation.Key, toolGroupFirstItem?.Name);
                    }

                    return new ToolGroupDefinition(toolGroup.Id, toolGroupName.ToString());
                })
                .ToList();
        }

        private IEnumerable<EngpXmlRoleDefinition> ParseAllRoles(
            XMLImporterXSD0_9 importer)
        {
            var roles = importer.GetRoles();
            if (roles == null)
            {
                return null;
            }

            // Roles need no translation; null entries are skipped and only Id and Name are carried
            // over.
            return roles.Where(role => role != null).Select(role =>
                    new EngpXmlRoleDefinition(role.Id, role.Name))
                .ToList();
        }

        private IEnumerable<AssociationDefinition> ParseAllAssociations(
            XMLImporterXSD0_9 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // Results are collected here, but this list is returned only when the importer
            // supplied an association section.
            var allAssociations = new List<AssociationDefinition>();

            var associations = importer.GetAssociations();
            if (associations != null)
            {
                // Each association is dispatched by its AssociationName; names other than the
                // three handled below are ignored without error.
                foreach (var association in associations)
                    if (association.AssociationName == "RecordSetTransitionDescription")
                    {
                        // Transition associations are built with the translation results and the
                        // shared object provider, which supplies objects interpreted earlier.
                        var associationDefinition = RecordSetTransitionsDescriptionInterpreterXSD0_9.CreateAssociation(association, 
                            translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                                // A null result from the interpreter means the association could
                                // not be built, and it is left out.
                                if (associationDefinition != null)
                                {
                                    allAssociations.Add(associationDefinition);
                                }
                    }
                    else if (association.AssociationName == "RecordSetTypeToMethodDescription")
                    {
                        // Method associations are built without translations, only from the XML
                        // entry and the object provider.
                        var associationDefinition = RecordSetsDescriptionInterpreterXSD0_9.CreateAssociation(
                            association, engpXmlInterpretedObjectProvider);
                        if (associationDefinition != null)
                        {
                            allAssociations.Add(associationDefinition);
                        }
                    }
                    else if (association.AssociationName == "RecordSetTypeToGroupDescription")
                    {
                        // Group associations use translations as well as the object provider.
                        var associationDefinition = RecordSetGroupsDescriptionInterpreterXSD0_9.CreateAssociation(
                            association, translationCsvInterpreters, engpXmlInterpretedObjectProvider);

                        if (associationDefinition != null)
                        {
                            allAssociations.Add(associationDefinition);
                        }
                    }

                // Returned even when empty, so an empty list means a section exists but nothing
                // matched or could be built.
                return allAssociations;
            }

            // Reached only when the importer returned no association section.
            return null;
        }
    }
}
