/*
 * Turns the elements read by an XSD 0.11 importer into product-definition objects: unions, re-init
 * groups, physical quantities with their units, tool groups, roles and associations. Each method
 * asks the importer for one kind of element and returns null when the importer returns null;
 * otherwise it returns a new list. Names and symbols start from the XML text, and the helper
 * LocalizedStringHelper appends each language's translation from the CSV interpretation results.
 * Unions need the simple types and enums already parsed, because a union's members are picked from
 * them by default name. Associations are handed, by association name, to separate interpreters.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ToolGroupDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11.Associations;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11
{

    public partial class DeviceXmlInterpreterXSD0_11 : DeviceXmlInterpreter
    {

        /// <summary>
        /// Gets all unions
        /// </summary>
        private IEnumerable<IUnionDataTypeDefinition> ParseAllUnions(XMLImporterXSD0_11 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IEnumerable<IDataTypeDefinition> simpleTypesList,
            IEnumerable<IEnumDataTypeDefinition> enumDefinitionList)
        {
            // Simple types and enums form one pool that union members are chosen from; ToList
            // builds a new list, so AddRange leaves the caller's sequence untouched.
            var allAvailableDataTypes = simpleTypesList.ToList();
            allAvailableDataTypes.AddRange(enumDefinitionList);

            var xmlUnions = importer.GetDataTypes();

            // A null result from the importer gives null here, not an empty list, so callers must
            // handle both.
            if (xmlUnions == null)
            {
                return null;
            }

            var unionList = new List<IUnionDataTypeDefinition>();
            foreach (var xmlDataType in xmlUnions)
            {
                // GetDataTypes yields every data type, so only entries whose Item is a union
                // become unions; all others are skipped.
                if (xmlDataType.Item is ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType xmlUnionType)
                {
                    // When the XML lists no member types, the union gets a copy of the whole pool.
                    var props = allAvailableDataTypes.ToList();
                    if (xmlUnionType.UnionDataTypes != null)
                    {
                        // Members are matched by comparing each listed XML name with the pool
                        // entry's Name.DefaultValue, so they keep the pool's order rather than the
                        // XML order. A listed name with no match is dropped without error, and
                        // pool entries sharing a name are all included.
                        props = allAvailableDataTypes.Where(x => xmlUnionType.UnionDataTypes.Any(y => y.Name == x.Name.DefaultValue)).ToList();
                    }

                    var translations = GetAllDataTypeTranslationItems(xmlDataType, translationCsvInterpreters);
                    var name = GetDataTypeDefinitionLocalizedName(xmlDataType, translations);

                    // The default member is the first member whose default name equals
                    // DefaultUnionDataTypeName; it is null when that name is not among the chosen
                    // members.
                    unionList.Add(new UnionDataTypeDefinition(
                        xmlDataType.Id,
                        name,
                        new List<IPropertyDefinitionAttribute>(),
                        props,
                        props.FirstOrDefault(x => x.Name.DefaultValue == xmlUnionType.DefaultUnionDataTypeName)));
                }
            }

            return unionList;
        }

        /// <summary>
        /// Gets all re-init groups
        /// </summary>
        private IEnumerable<IReInitGroupDefinition> ParseAllReInitGroups(XMLImporterXSD0_11 importer)
        {
            var xmlReInitGroups = importer.GetReInitGroups();

            if (xmlReInitGroups == null)
            {
                return null;
            }

            // Null entries are skipped rather than mapped.
            return xmlReInitGroups.Where(reInitGroup => reInitGroup != null).Select(
                reInitGroup =>
                {
                    // The string id comes from the numeric Id. Id 1 gives "Reboot", any Id above 1
                    // gives "DefaultReInit" (for example, 3 gives "DefaultReInit"), and 0 or below
                    // leaves the empty string.
                    var id = string.Empty;
                    if (reInitGroup.Id == 1)
                    {
                        id= nameof(ReInitGroup.Reboot);
                    }

                    if (reInitGroup.Id>1)
                    {
                        id= nameof(ReInitGroup.DefaultReInit);
                    }

                    // The numeric Id is passed along next to the derived string id.
                    return new ReInitGroupDefinition(id, reInitGroup.Name, reInitGroup.Id);
                })
                .ToList();
        }

        /// <summary>
        /// Gets all physical quantities
        /// </summary>
        private IEnumerable<IPhysicalQuantityDefinition> ParseAllPhysicalQuantities(XMLImporterXSD0_11 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            var xmlQuantities = importer.GetPhysicalQuantities();

            if (xmlQuantities == null)
            {
                return null;
            }

            var list = new List<PhysicalQuantityDefinition>();
            foreach (var physicalQuantity in xmlQuantities)
            {
                if (physicalQuantity == null)
                {
                    continue;
                }

                // For each quantity, a lookup is built from language to the unit-translation entry
                // stored under "U" plus the quantity Id (Id 7 reads "U7"). It is null when no
                // interpreters are given, and it is reused below for the quantity's units.
                var unitTranslations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.UnitTranslations[$"U{physicalQuantity.Id}"]);

                // Builders start from the XML text so translations can be appended per language.
                var name = new StringBuilder(physicalQuantity.Name);
                var symbol = new StringBuilder(physicalQuantity.Symbol);


                if (unitTranslations != null)
                {
                    foreach (var translation in unitTranslations)
                    {
                        // Per language only the first result and its first item are used; a
                        // missing item passes null to the helper.
                        var allPhysicalTranslationItems = translation.FirstOrDefault();
                        var translationItem = allPhysicalTranslationItems?.FirstOrDefault();

                        LocalizedStringHelper.AppendTranslationToBuilder(name, translation.Key, translationItem?.Name);
                        LocalizedStringHelper.AppendTranslationToBuilder(symbol, translation.Key, translationItem?.Symbol);
                    }
                }

                // The unit list is handed over empty and filled afterwards, because each unit
                // takes the already built quantity as its parent.
                var units = new List<PhysicalUnitDefinition>();

                var quantity = new PhysicalQuantityDefinition(
                    physicalQuantity.Id,
                    name.ToString(),
                    symbol.ToString(),
                    units);



                foreach (var physicalUnitDefinitionXml in physicalQuantity.PhysicalUnitDefinition)
                {
                    var unitName = new StringBuilder(physicalUnitDefinitionXml.Name);
                    var unitSymbol = new StringBuilder(physicalUnitDefinitionXml.Symbol);

                    if (unitTranslations != null)
                    {
                        foreach (var translation in unitTranslations)
                        {
                            var allPhysicalTranslationItems = translation.FirstOrDefault();
                            // The unit's translation is searched in the UnitList of the quantity's
                            // translation item, by an identifier ending in a dot and the unit Id.
                            // For example, unit Id 2 matches an identifier ending in ".2".
                            var translationItem = allPhysicalTranslationItems?.FirstOrDefault()?.UnitList?.FirstOrDefault(x => x.Identifier.EndsWith($".{physicalUnitDefinitionXml.Id}"));

                            LocalizedStringHelper.AppendTranslationToBuilder(unitName, translation.Key, translationItem?.Name);
                            LocalizedStringHelper.AppendTranslationToBuilder(unitSymbol, translation.Key, translationItem?.Symbol);
                        }
                    }

                    // Units get an empty attribute list; their names and symbols hold the XML text
                    // plus any appended translations.
                    units.Add(new PhysicalUnitDefinition(
                        physicalUnitDefinitionXml.Id,
                        unitName.ToString(),
                        unitSymbol.ToString(),
                        quantity,
                        new List<IPropertyDefinitionAttribute>()));
                }

                // The quantity is added only after all its units have been built.
                list.Add(quantity);
            }

            return list;
        }

        /// <summary>
        /// Gets all tool groups
        /// </summary>
        private IEnumerable<IToolGroupDefinition> ParseAllToolGroups(XMLImporterXSD0_11 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            var xmlToolGroups = importer.GetToolGroups();

            if (xmlToolGroups == null)
            {
                return null;
            }

            return xmlToolGroups.Where(toolGroup => toolGroup != null).Select(
                toolGroup =>
                {
                    // Each tool group builds its own lookup from the entry under "T" plus its Id
                    // (Id 4 reads "T4").
                    var translations = translationCsvInterpreters?.ToLookup(x => x.Language,
                        y => y.ToolGroupTranslations[$"T{toolGroup.Id}"]);

                    var name = new StringBuilder(toolGroup.Name);

                    // Without interpreters, the tool group keeps only its XML name.
                    if (translations == null)
                    {
                        return new ToolGroupDefinition(toolGroup.Id, name.ToString());
                    }

                    foreach (var translation in translations)
                    {
                        // As with quantities, only the first result per language and its first
                        // item are used.
                        var allToolGroupTranslationItems = translation.FirstOrDefault();
                        var translationItem = allToolGroupTranslationItems?.FirstOrDefault();

                        LocalizedStringHelper.AppendTranslationToBuilder(name, translation.Key, translationItem?.Name);
                    }

                    return new ToolGroupDefinition(toolGroup.Id, name.ToString());
                })
                .ToList();
        }

        /// <summary>
        /// Gets all roles
        /// </summary>
        private IEnumerable<EngpXmlRoleDefinition> ParseAllRoles(XMLImporterXSD0_11 importer)
        {
            var xmlRoles = importer.GetRoles();

            if (xmlRoles == null)
            {
                return null;
            }

            // Roles take Id and Name straight from the XML, with no translation step and with null
            // entries skipped.
            return xmlRoles.Where(role => role != null).Select(
                role =>
                {
                    return new EngpXmlRoleDefinition(role.Id, role.Name);
                })
                .ToList();
        }


        /// <summary>
        /// Interprets all associations
        /// </summary>
        private IEnumerable<IAssociationDefinition> ParseAllAssociations(XMLImporterXSD0_11 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // Results are collected here, and only non-null ones are added.
            var convertedAssociations = new List<IAssociationDefinition>();

            var xmlAssociations = importer.GetAssociations();

            if (xmlAssociations != null)
            {
                foreach (var assocXml in xmlAssociations)
                {
                    // Dispatch uses exact, case-sensitive matches on the association name. Names
                    // that match none of the four branches are ignored, and any branch whose
                    // interpreter returns null adds nothing.
                    if (assocXml.AssociationName == "RecordSetTransitionDescription")
                    {
                        var recordSetTransAssociation = RecordSetTransitionsDescriptionInterpreterXSD0_11.CreateAssociation(assocXml,
                            translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                        if (recordSetTransAssociation != null)
                        {
                            convertedAssociations.Add(recordSetTransAssociation);
                        }
                    }
                    else if (assocXml.AssociationName == "RecordSetTypeToMethodDescription")
                    {
                        // Record set type to method associations are built with the translations
                        // and the object provider, like the branch above.
                        var recordSetsAssociation = RecordSetsDescriptionInterpreterXSD0_11.CreateAssociation(assocXml, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                        if (recordSetsAssociation != null)
                        {
                            convertedAssociations.Add(recordSetsAssociation);
                        }
                    }
                    else if (assocXml.AssociationName == "RecordSetTypeToGroupDescription")
                    {
                        // Record set type to group associations use their own interpreter but the
                        // same inputs and null handling.
                        var recordSetsAssociation = RecordSetGroupsDescriptionInterpreterXSD0_11.CreateAssociation(assocXml, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                        if (recordSetsAssociation != null)
                        {
                            convertedAssociations.Add(recordSetsAssociation);
                        }
                    }
                    else if (assocXml.AssociationName == "TraceSignalCommonListDescription")
                    {
                        // The trace signal interpreter takes only the association and the
                        // translations, not the object provider.
                        var traceSignalsAssociation = TraceSignalCommonListDescriptionInterpreterXSD0_11.CreateAssociation(assocXml, translationCsvInterpreters);
                        if (traceSignalsAssociation != null)
                        {
                            convertedAssociations.Add(traceSignalsAssociation);
                        }
                    }
                }

                // This list may be empty when no association matched; null is returned only when
                // the importer itself returned null.
                return convertedAssociations;
            }

            return null;
        }
    }
}
