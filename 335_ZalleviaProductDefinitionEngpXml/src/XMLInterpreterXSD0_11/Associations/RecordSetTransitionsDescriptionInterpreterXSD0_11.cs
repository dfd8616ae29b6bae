/*
 * Builds a record set transitions definition from one parsed association node tree. The root may
 * hold only data type name and value nodes, and the data type name must resolve to an enum
 * definition. Each value node becomes one transition, matched to an enum entry. Its sub-nodes
 * supply parameter address selectors parsed from unsigned numeric fields, and optional parameters
 * resolved against the provider's parameter, data type and physical quantity definitions. Names
 * and descriptions have per-language text from the translation CSV results appended, and the key
 * whitelists at the end of the class drive every structural check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11.Associations
{
    /// <summary>
    /// Interprets the record set transitions association; all its work is done by one static
    /// factory method, guided by four static key whitelists.
    /// </summary>
    internal class RecordSetTransitionsDescriptionInterpreterXSD0_11 : RecordSetTransitionsDescriptionInterpreterBase
    {
        /// <summary>
        /// Returns null when the association is absent, has another name or fails the root checks;
        /// otherwise it always returns a definition, which may hold no transitions if every value
        /// node was rejected. SingleOrDefault is used for keyed lookups throughout, so a repeated
        /// key where one is expected throws InvalidOperationException instead of being picked
        /// arbitrarily.
        /// </summary>
        public static PropertyDefinitions.AssociationDefinition.AssociationDefinition CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // The name comparison is done first so that an association meant for another
            // interpreter is rejected before any of its nodes are inspected.
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
                return null;

            // check if there is only the valid root content nodes of this association type
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
                return null;

            // A missing data type name node yields null here, and that null is passed on to the
            // provider lookup.
            var dataTypeName = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;

            // check if the value node has to be enum data type name and the global definition is an enum
            if (!(engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) is IEnumDataTypeDefinition valueDataTypeDefinition))
                return null;

            var recordSetTransitionNodes = new List<RecordSetTransitionDefinition>();

            // Only value nodes are iterated; the data type name node was already consumed above,
            // and each value node produces at most one transition.
            foreach (var recordSetTransitionNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // check if there is only the two valid recordSetTransition nodes of this association type
                if (recordSetTransitionNode?.AssociationNode1?.Length > 0)
                {
                    // This continue skips the whole transition, unlike the nested-key failures
                    // below, which are handled through containsInvalidNode.
                    if (recordSetTransitionNode.AssociationNode1.Any(x => !RecordSetTransitionNodeKeys.Contains(x.Key)))
                        continue;
                }

                // Stays false unless an optional parameter with the fixed id checked below is
                // present; if several such parameters appear, the last one processed sets the
                // value.
                var axisParameterVisible = false;
                // Set when a selector or optional parameter holds a key outside its whitelist; the
                // transition is then built but not added.
                var containsInvalidNode = false;

                // The node's text is matched against each enum entry's default name; the result is
                // null when nothing matches or the enum has no entries, and the transition is
                // still created with that null.
                var valueContent = valueDataTypeDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == recordSetTransitionNode.Value);

                var listOfOptionalParameterNodes = new List<PropertyDefinitions.AssociationParameterDefinition.AssociationParameterDefinition>();
                // Selectors are collected in document order, and optional parameters look up their
                // selector in this list, so a selector must appear before any optional parameter
                // that refers to it.
                var listOfParameterAddressSelectors = new List<ParameterAddressSelectorDefinition>();

                if (recordSetTransitionNode?.AssociationNode1 != null)
                {
                    // Groups, per language, the translation entry keyed "A" plus the association
                    // id from each CSV result; when no CSV results are given this stays null and
                    // texts stay untranslated.
                    var translationsList = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.AssociationTranslations[$"A{association.Id}"]);

                    foreach (var recordSetTransitionSubNode in recordSetTransitionNode.AssociationNode1)
                    {
                        if (Equals(recordSetTransitionSubNode?.Key, ParameterAddressSelector))
                        {
                            // The selector's fields arrive as child nodes, and the selector node's
                            // own Value is kept as its key for later matching.
                            var parameterAddressSelectorContentNodes = recordSetTransitionSubNode?.AssociationNode1;

                            // check if there is only the valid content nodes of this association type
                            if (parameterAddressSelectorContentNodes != null &&
                                parameterAddressSelectorContentNodes.Any(x => !ParameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                            {
                                containsInvalidNode = true;
                                // The break abandons the remaining sub-nodes of this transition,
                                // including any that would have been valid.
                                break;
                            }

                            var axisId = parameterAddressSelectorContentNodes?.SingleOrDefault(x => x.Key == AxisId);
                            var ident = parameterAddressSelectorContentNodes?.SingleOrDefault(x => x.Key == Id);
                            var indexer = parameterAddressSelectorContentNodes?.SingleOrDefault(x => x.Key == Indexer);
                            var listIndexer = parameterAddressSelectorContentNodes?.SingleOrDefault(x => x.Key == ListIndexer);

                            // All four numeric fields are required and must parse as uint; for
                            // example "-1", "abc" or "4294967296" makes TryParse fail, and then
                            // only this selector is skipped while the transition continues.
                            if (axisId == null ||
                                ident == null ||
                                indexer == null ||
                                listIndexer == null ||
                                !uint.TryParse(axisId.Value, out var axisIdValue) ||
                                !uint.TryParse(ident.Value, out var identValue) ||
                                !uint.TryParse(indexer.Value, out var indexerValue) ||
                                !uint.TryParse(listIndexer.Value, out var listIndexerValue))
                            {
                                continue;
                            }

                            var nameContent = parameterAddressSelectorContentNodes.SingleOrDefault(x => x.Key == Name)?.Value;
                            // Absent name or description nodes give id 0, and the translation
                            // lookup below then searches for identifiers ending in ".0".
                            var nameId = parameterAddressSelectorContentNodes.SingleOrDefault(x => x.Key == Name)?.Id ?? 0;
                            var descriptionContent = parameterAddressSelectorContentNodes.SingleOrDefault(x => x.Key == Description)?.Value;
                            var descriptionId = parameterAddressSelectorContentNodes.SingleOrDefault(x => x.Key == Description)?.Id ?? 0;

                            var nameBuilder = new StringBuilder(nameContent);
                            var descriptionBuilder = new StringBuilder(descriptionContent);

                            if (translationsList != null)
                            {
                                foreach (var translationDefinitions in translationsList)
                                {
                                    // The lookup groups values by language, so only the first CSV
                                    // result per language is used; its entry is itself a sequence
                                    // whose first element holds the translation list.
                                    var associationDefinitionTranslationItem = translationDefinitions.FirstOrDefault()?.FirstOrDefault();
                                    // Translations are matched by identifier suffix, for example
                                    // nameId 7 matches an identifier ending in ".7" but not one
                                    // ending in ".17".
                                    var nameTranslationItem = associationDefinitionTranslationItem?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                    var descriptionTranslationItem = associationDefinitionTranslationItem?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;

                                    // The language key and translated text are passed to the
                                    // extension method, which is called even when the lookup above
                                    // found nothing.
                                    nameBuilder.AppendTranslationToBuilder(translationDefinitions.Key, nameTranslationItem);
                                    descriptionBuilder.AppendTranslationToBuilder(translationDefinitions.Key, descriptionTranslationItem);
                                }
                            }

                            // The selector keeps the sub-node id and its Value, the four parsed
                            // numbers, and the combined name and description texts with their ids.
                            listOfParameterAddressSelectors.Add(new ParameterAddressSelectorDefinition(
                                                                                                       recordSetTransitionSubNode.Id,
                                                                                                       recordSetTransitionSubNode.Value,
                                                                                                       axisIdValue,
                                                                                                       identValue,
                                                                                                       indexerValue,
                                                                                                       listIndexerValue,
                                                                                                       nameBuilder.ToString(),
                                                                                                       nameId,
                                                                                                       descriptionBuilder.ToString(),
                                                                                                       descriptionId));
                        }

                        if (Equals(recordSetTransitionSubNode?.Key, OptionalParameter))
                        {
                            // Attributes gathered here are added only when the parameter is
                            // visible; the list is discarded otherwise.
                            var attributes = new List<IPropertyDefinitionAttribute>();

                            // check if there is only the valid content nodes of this association type
                            if (recordSetTransitionSubNode?.AssociationNode1 != null)
                            {
                                var optionalParameterContentNodes = recordSetTransitionSubNode.AssociationNode1;

                                if (optionalParameterContentNodes.Any(x => !OptionalParameterContentNodeKeys.Contains(x.Key)))
                                {
                                    containsInvalidNode = true;
                                    break;
                                }
                            }

                            // A value that is not an unsigned integer, or an id the provider does
                            // not know, makes the parameter be ignored silently, without rejecting
                            // the transition.
                            if (uint.TryParse(recordSetTransitionSubNode?.Value, out var parameterDefinitionId))

                            {
                                var parameterDefinition = engpXmlInterpretedObjectProvider.GetParameterDefinition(parameterDefinitionId);

                                if (parameterDefinition != null)
                                {
                                    // optional parameter
                                    var valueContentVisible = recordSetTransitionSubNode.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)?.Value;

                                    // The comparison is case-insensitive against "true", so "True"
                                    // or "TRUE" counts as visible, while "1", "yes" or a missing
                                    // Visible node does not.
                                    var valueContentVisibleTrue = valueContentVisible != null && valueContentVisible.ToLower() == true.ToString().ToLower();

                                    // 1834 is ID of the axis parameter…
                                    if (parameterDefinitionId == 1834)
                                    {
                                        axisParameterVisible = valueContentVisibleTrue;
                                    }
                                    else
                                    {
                                        // Invisible optional parameters are dropped entirely
                                        // rather than kept with a hidden flag.
                                        if (valueContentVisibleTrue)
                                        {
                                            LocalizedString iNameContent = null;
                                            var nameContentTemp = recordSetTransitionSubNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                            var nameId = recordSetTransitionSubNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id;
                                            // Without a Name node the global parameter's own
                                            // localized name is used as it stands; with one, the
                                            // node text becomes the base that translations are
                                            // appended to further down.
                                            if (nameContentTemp == null)
                                                iNameContent = parameterDefinition.Name;
                                            if (!nameId.HasValue)
                                                nameId = 0;

                                            var dataTypeContent = recordSetTransitionSubNode.AssociationNode1.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                                            // A DataTypeName node overrides the data type taken
                                            // from the global parameter definition.
                                            var iValueContent = dataTypeContent != null
                                                                    ? engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeContent)
                                                                    : parameterDefinition.DataTypeDefinition;

                                            if (iValueContent is IUnionDataTypeDefinition unionDataTypeDefinition)
                                            {
                                                // For a union type, the union's default content type
                                                // is recorded as the selected type.
                                                attributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDataTypeDefinition.DefaultContentType));
                                            }

                                            var parameterAddressSelectorValue = recordSetTransitionSubNode.AssociationNode1.SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;
                                            // Matches the selector whose Value equals this
                                            // parameter's ParameterAddressSelector text; with no
                                            // such node, or no selector collected yet, no selector
                                            // attribute is added.
                                            var parameterAddressSelector = listOfParameterAddressSelectors
                                                .SingleOrDefault(x => Equals(x.Value, parameterAddressSelectorValue));

                                            if (parameterAddressSelector != null)
                                                attributes.Add(new ParameterAddressSelectorDefinitionAttribute(parameterAddressSelector));

                                            LocalizedString iDescriptionContent = null;
                                            var descriptionContentTemp = recordSetTransitionSubNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                                            var descriptionId = recordSetTransitionSubNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id;
                                            // The description follows the same rule as the name:
                                            // the global description is used only when no
                                            // Description node exists.
                                            if (descriptionContentTemp == null)
                                                iDescriptionContent = parameterDefinition.Description;
                                            if (!descriptionId.HasValue)
                                                descriptionId = 0;

                                            // check for phy quantity
                                            var physicalQuantitySymbol = recordSetTransitionSubNode.AssociationNode1.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;
                                            // Without a symbol, the parameter's existing physical
                                            // quantity link is reused; with one, the provider
                                            // resolves the symbol instead.
                                            var physicalQuantityDefinition = physicalQuantitySymbol == null
                                                                                 ? parameterDefinition.AdditionalPropertyDefinitionAttributes
                                                                                     ?.OfType<PhysicalQuantityDefinitionLinkAttribute>()
                                                                                     .SingleOrDefault()
                                                                                     ?.PhysicalQuantityDefinition
                                                                                 : engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(physicalQuantitySymbol);

                                            if (physicalQuantityDefinition != null)
                                            {
                                                attributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));
                                                // The first unit of the physical quantity becomes
                                                // the selected unit; the attribute receives null if
                                                // the quantity lists no units.
                                                attributes.Add(new GlobalSelectedUnitDefinitionAttribute(physicalQuantityDefinition.UnitDefinitions.FirstOrDefault()));
                                            }

                                            StringBuilder nameBuilder = null;
                                            StringBuilder descriptionBuilder = null;
                                            // Builders are created only for texts taken from the
                                            // node, so translations are never appended to a name
                                            // or description inherited from the global parameter.
                                            if (iNameContent == null) nameBuilder = new StringBuilder(nameContentTemp);
                                            if (iDescriptionContent == null) descriptionBuilder = new StringBuilder(descriptionContentTemp);

                                            if (translationsList != null)
                                            {
                                                foreach (var translationDefinitions in translationsList)
                                                {
                                                    var associationDefinitionTranslationItem = translationDefinitions.FirstOrDefault()?.FirstOrDefault();
                                                    var nameTranslationItem = associationDefinitionTranslationItem?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                                    var descriptionTranslationItem = associationDefinitionTranslationItem?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;

                                                    nameBuilder?.AppendTranslationToBuilder(translationDefinitions.Key, nameTranslationItem);
                                                    descriptionBuilder?.AppendTranslationToBuilder(translationDefinitions.Key, descriptionTranslationItem);
                                                }
                                            }

                                            // The builder texts are converted to LocalizedString
                                            // here, replacing the null set earlier; inherited
                                            // texts are left untouched.
                                            if (nameBuilder != null) iNameContent = nameBuilder.ToString();
                                            if (descriptionBuilder != null) iDescriptionContent = descriptionBuilder.ToString();

                                            // The parameter's address wraps the sub-node id, and
                                            // the ids default to 0 when no Name or Description
                                            // node was present.
                                            listOfOptionalParameterNodes.Add(new PropertyDefinitions.AssociationParameterDefinition.AssociationParameterDefinition(
                                                                                                                                               new EngpXmlAssociationParameterAddress(recordSetTransitionSubNode.Id),
                                                                                                                                               parameterDefinitionId,
                                                                                                                                               iValueContent,
                                                                                                                                               iNameContent,
                                                                                                                                               nameId.GetValueOrDefault(),
                                                                                                                                               iDescriptionContent,
                                                                                                                                               descriptionId.GetValueOrDefault(),
                                                                                                                                               attributes));

                                        }
                                    }
                                }
                            }
                        }
                    }

                }

                // A transition with any disallowed nested key is dropped as a whole, together with
                // every selector and parameter already collected for it.
                if (containsInvalidNode == false)
                {
                    recordSetTransitionNodes.Add(new RecordSetTransitionDefinition(
                                                                                   recordSetTransitionNode.Id,
                                                                                   valueDataTypeDefinition,
                                                                                   valueContent,
                                                                                   axisParameterVisible,
                                                                                   listOfOptionalParameterNodes,
                                                                                   listOfParameterAddressSelectors));
                }
            }

            return new RecordSetTransitionsDefinition(association.Id, recordSetTransitionNodes);
        }

        /// <summary>
        /// The keys allowed as children of an optional parameter; any other key invalidates the
        /// transition.
        /// </summary>
        private static readonly IEnumerable<string> OptionalParameterContentNodeKeys = new[]
                                                                                       {
                                                                                           Visible,
                                                                                           Name,
                                                                                           DataTypeName,
                                                                                           Description,
                                                                                           PhysicalQuantitySymbol,
                                                                                           ParameterAddressSelector
                                                                                       };

        /// <summary>
        /// The keys allowed as children of a parameter address selector; the four numeric keys must
        /// be present as well as allowed.
        /// </summary>
        private static readonly IEnumerable<string> ParameterAddressSelectorContentNodeKeys = new[]
                                                                                             {
                                                                                                 AxisId,
                                                                                                 Id,
                                                                                                 Indexer,
                                                                                                 ListIndexer,
                                                                                                 Name,
                                                                                                 Description,
                                                                                             };

        /// <summary>
        /// The only sub-node kinds a transition may hold; anything else skips that transition
        /// before any parsing.
        /// </summary>
        private static readonly IEnumerable<string> RecordSetTransitionNodeKeys = new[]
                                                                                  {
                                                                                      OptionalParameter,
                                                                                      ParameterAddressSelector
                                                                                  };

        /// <summary>
        /// The only keys allowed directly under the association root; any other key makes the
        /// method return null.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[]
                                                                          {
                                                                             DataTypeName,
                                                                             Value
                                                                          };
    }
}
