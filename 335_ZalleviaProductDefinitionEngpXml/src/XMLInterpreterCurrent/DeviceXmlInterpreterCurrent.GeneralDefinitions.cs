/*
 * Turns the general-definition arrays returned by an XMLImporterCurrent into definition objects:
 * external sources, physical quantities with their units, tool groups, roles and associations.
 * Physical quantities, units and tool groups take their XML name and symbol as a starting text.
 * LocalizedStringHelper then adds one translation per language, taken from the translation CSV
 * interpretation results. Every parser returns null when the importer returns a null array.
 * Otherwise it returns a list that is built right away, so the importer and the translations are
 * read only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ToolGroupDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent
{
    public partial class DeviceXmlInterpreterCurrent : DeviceXmlInterpreter
    {
        /// <summary>
        /// Skips null entries and keeps only each source's name and external-id string format; an
        /// empty array gives an empty list.
        /// </summary>
        private IEnumerable<EngpXmlExternalSource> ParseAllExternalSources(XMLImporterCurrent importer)
        {
            ZalleviaMotorcontrollerDescriptionCommonExternalSourceListExternalSource[] externalSources = importer.GetExternalSources();
            if(externalSources == null)
            {
                return null;
            }

            return externalSources.Where(externalSource => externalSource != null)
                                 .Select(externalSource => new EngpXmlExternalSource(externalSource.Name, externalSource.ExternalIdStringFormat))
                                 .ToList();
        }

        /// <summary>
        /// Builds one PhysicalQuantityDefinition per non-null XML entry, together with all of its
        /// units. Quantity translations are looked up under the key "U" plus the quantity Id, so Id
        /// 5 reads "U5". Unit translations are then searched inside that same entry.
        /// </summary>
        private IEnumerable<IPhysicalQuantityDefinition> ParseAllPhysicalQuantities(
            XMLImporterCurrent importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] physicalQuantityDefinitions = importer.GetPhysicalQuantities();
            if(physicalQuantityDefinitions == null)
            {
                return null;
            }

            List<PhysicalQuantityDefinition> physicalQuantityDefinitionList = new List<PhysicalQuantityDefinition>();
            foreach(ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition physicalQuantity in physicalQuantityDefinitions)
            {
                if(physicalQuantity == null)
                {
                    continue;
                }

                // Groups the interpreters by language; each element is that interpreter's
                // UnitTranslations entry for this quantity. When translationCsvInterpreters is
                // null the lookup is null and only the XML texts are used.
                var physicalQuantityTranslations = translationCsvInterpreters?.ToLookup(x => x.Language,
                                                                                          y => y.UnitTranslations[$"U{physicalQuantity.Id}"]);

                // A null Name or Symbol gives an empty builder, because StringBuilder treats a
                // null string as empty.
                var name = new StringBuilder(physicalQuantity.Name);
                var symbol = new StringBuilder(physicalQuantity.Symbol);
                if(physicalQuantityTranslations != null)
                {
                    foreach(var languageUnitTranslations in physicalQuantityTranslations)
                    {
                        // If several interpreters share a language, only the first one's entry is
                        // used, and only the first item of that entry.
                        var uTranslation = languageUnitTranslations.FirstOrDefault()?.FirstOrDefault();
                        LocalizedStringHelper.AppendTranslationToBuilder(name, languageUnitTranslations.Key, uTranslation?.Name);
                        LocalizedStringHelper.AppendTranslationToBuilder(symbol, languageUnitTranslations.Key, uTranslation?.Symbol);
                    }
                }

                // The empty unit list goes to the quantity's constructor first and is filled
                // afterwards. The order matters because each unit needs the finished quantity as
                // its parent.
                var physicalUnitDefinitions = new List<PhysicalUnitDefinition>();


                var physicalQuantityDefinition = new PhysicalQuantityDefinition(physicalQuantity.Id,
                                                                                  name.ToString(),
                                                                                  symbol.ToString(),
                                                                                  physicalUnitDefinitions);


                // Unlike the quantities, unit entries are not checked for null here.
                foreach(ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinitionPhysicalUnitDefinition physicalUnitDefinitionXml in physicalQuantity.PhysicalUnitDefinition)
                {
                    var pqName = new StringBuilder(physicalUnitDefinitionXml.Name);
                    var pqSymbol = new StringBuilder(physicalUnitDefinitionXml.Symbol);
                    if(physicalQuantityTranslations != null)
                    {
                        foreach(var languageUnitTranslations in physicalQuantityTranslations)
                        {
                            // Picks the first translated unit whose Identifier ends with a dot
                            // followed by this unit's Id; for Id 3 that means an identifier ending
                            // in ".3". Each null step (no entry, no UnitList, no match) leaves
                            // uTranslation null for that language.
                            var uTranslation = languageUnitTranslations.FirstOrDefault()?.FirstOrDefault()?.UnitList?.FirstOrDefault(x => x.Identifier.EndsWith($".{physicalUnitDefinitionXml.Id}"));
                            LocalizedStringHelper.AppendTranslationToBuilder(pqName, languageUnitTranslations.Key, uTranslation?.Name);
                            LocalizedStringHelper.AppendTranslationToBuilder(pqSymbol, languageUnitTranslations.Key, uTranslation?.Symbol);
                        }
                    }

                    // Each unit is added to the list the quantity already holds, with the quantity
                    // as its parent and an empty attribute list.
                    physicalUnitDefinitions.Add(new PhysicalUnitDefinition(physicalUnitDefinitionXml.Id,
                                                                           pqName.ToString(),
                                                                           pqSymbol.ToString(),
                                                                           physicalQuantityDefinition,
                                                                           new List<IPropertyDefinitionAttribute>()));
                }
                physicalQuantityDefinitionList.Add(physicalQuantityDefinition);
            }
            return physicalQuantityDefinitionList;
        }


        /// <summary>
        /// Maps each non-null XML tool group to a ToolGroupDefinition with its Id and a localized
        /// name. Translations are read from each interpreter's ToolGroupTranslations under the key
        /// "T" plus the Id, for example "T7".
        /// </summary>
        private IEnumerable<IToolGroupDefinition> ParseAllToolGroups(XMLImporterCurrent importer,
                                                                     IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters)
        {
            ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] toolGroupDefinitionsXml = importer.GetToolGroups();
            if(toolGroupDefinitionsXml == null)
            {
                return null;
            }

            return toolGroupDefinitionsXml.Where(toolGroup => toolGroup != null)
                                      .Select(toolGroup =>
                                       {
                                           var toolGroupTranslations = translationCsvInterpreters?.ToLookup(x => x.Language,
                                                                                                          y => y.ToolGroupTranslations[$"T{toolGroup.Id}"]);

                                           var name = new StringBuilder(toolGroup.Name);
                                           // Without translation interpreters the name is just the
                                           // XML name. The loop below would give the same result
                                           // when it has nothing to iterate.
                                           if(toolGroupTranslations == null)
                                           {
                                               return new ToolGroupDefinition(toolGroup.Id, name.ToString());
                                           }

                                           foreach(var languageToolGroupTranslations in toolGroupTranslations)
                                           {
                                               // As with units, only the first interpreter per
                                               // language and the first item of its entry are used.
                                               var uTranslation = languageToolGroupTranslations.FirstOrDefault()?.FirstOrDefault();
                                               LocalizedStringHelper.AppendTranslationToBuilder(name, languageToolGroupTranslations.Key, uTranslation?.Name);
                                           }

                                           return new ToolGroupDefinition(toolGroup.Id, name.ToString());
                                       })
                                      .ToList();
        }

        /// <summary>
        /// Skips null entries and keeps only Id and Name. Roles get no translation step, so their
        /// names stay as written in the XML.
        /// </summary>
        private IEnumerable<EngpXmlRoleDefinition> ParseAllRoles(XMLImporterCurrent importer)
        {
            ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] roleDefinitionsXml = importer.GetRoles();
            if(roleDefinitionsXml == null)
            {
                return null;
            }

            return roleDefinitionsXml.Where(role => role != null)
                                     .Select(role => new EngpXmlRoleDefinition(role.Id, role.Name))
                                     .ToList();
        }

        /// <summary>
        /// Sends each XML association to a creator chosen by its AssociationName. It gathers the
        /// non-null results and returns an empty list when the array holds no recognised names.
        /// </summary>
        private IEnumerable<AssociationDefinition> ParseAllAssociations(XMLImporterCurrent importer,
                                                                        IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
                                                                        EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            List<AssociationDefinition> associations = new List<AssociationDefinition>();
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] associationsXml = importer.GetAssociations();
            if(associationsXml != null)
            {
                foreach(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition associationXml in associationsXml)
                {
                    // Names are matched exactly, including case; an association with any other
                    // name falls through the switch and is dropped without notice.
                    switch(associationXml.AssociationName)
                    {
                        case "RecordSetTransitionDescription":
                            {
                                AssociationDefinition association = RecordSetTransitionsDescriptionInterpreterCurrent.CreateAssociation(associationXml,
                                                                                                                                        translationCsvInterpreters,
                                                                                                                                        engpXmlInterpretedObjectProvider);
                                // A creator returning null means no association came out of that
                                // entry; it is left out rather than added as null.
                                if(association != null)
                                {
                                    associations.Add(association);
                                }
                                break;
                            }

                        case "RecordSetTypeToMethodDescription":
                            {
                                AssociationDefinition association = RecordSetsDescriptionInterpreterCurrent.CreateAssociation(associationXml, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                                if(association != null)
                                {
                                    associations.Add(association);
                                }
                                break;
                            }

                        case "RecordSetTypeToGroupDescription":
                            {
                                AssociationDefinition association = RecordSetGroupsDescriptionInterpreterCurrent.CreateAssociation(associationXml,
                                                                                                                                    translationCsvInterpreters,
                                                                                                                                    engpXmlInterpretedObjectProvider);
                                if(association != null)
                                {
                                    associations.Add(association);
                                }
                                break;
                            }

                        case "TraceSignalCommonListDescription":
                            {
                                // The trace signal creator receives only the translations and no
                                // object provider.
                                AssociationDefinition association = TraceSignalCommonListDescriptionInterpreterCurrent.CreateAssociation(associationXml, translationCsvInterpreters);
                                if(association != null)
                                {
                                    associations.Add(association);
                                }
                                break;
                            }

                        case "CompatibilityFlagsDescription":
                            {
                                // The compatibility flags creator receives the object provider but
                                // no translations.
                                AssociationDefinition association = CompatibilityFlagsDescriptionInterpreterCurrent.CreateAssociation(associationXml, engpXmlInterpretedObjectProvider);
                                if(association != null)
                                {
                                    associations.Add(association);
                                }
                                break;
                            }
                    }
                }
                return associations;
            }
            // A null array from the importer gives null here, unlike a non-null array with no
            // matches, which gives an empty list.
            return null;
        }
    }
}
