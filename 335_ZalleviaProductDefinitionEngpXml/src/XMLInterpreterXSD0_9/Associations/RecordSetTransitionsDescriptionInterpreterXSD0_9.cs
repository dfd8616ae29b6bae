using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9.Associations
{
    /// <summary>
    /// Turns one record set transition association into a definition, one entry per transition
    /// value node, each tied to an entry of the association's enum data type.
    /// </summary>
    // The XSD 0.9 interpreter calls it; the record set transition description reads the same as in XSD 0.10, so it is the
    // XSD 0.10 interpreter over the XSD 0.9 description classes.
    internal class RecordSetTransitionsDescriptionInterpreterXSD0_9 : RecordSetTransitionsDescriptionInterpreterBase
    {
        /// <summary>
        /// Only these keys may appear directly under the association node; any other key rejects
        /// the whole association.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[]{"DataTypeName", "Value"};
        private static readonly IEnumerable<string> RecordSetTransitionNodeKeys = new[] { "OptionalParameter" };
        private static readonly IEnumerable<string> OptionalParameterContentNodeKeys = new[] { "Visible", "Name", "DataTypeName", "Description", "PhysicalQuantitySymbol" };


        public static AssociationDefinition CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // Null is returned for a missing node or a different association name, so callers can
            // offer the same entry to several interpreters.
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws if the key occurs more than once, so a duplicate data type
            // name aborts the whole association.
            var enumTypeName = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            // The transitions are named by enum entries, so a data type that is missing or not an
            // enum rejects the association.
            if (!(engpXmlInterpretedObjectProvider.GetDataTypeDefinition(enumTypeName) is IEnumDataTypeDefinition enumDefinition))
            {
                return null;
            }

            var recordSetDefinitions = new List<RecordSetTransitionDefinition>();
            foreach (var recordSetTransitionNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // A transition with unknown child keys is skipped alone; a transition without
                // children is still added, with no parameters.
                if (recordSetTransitionNode?.AssociationNode1 != null && recordSetTransitionNode.AssociationNode1.Length > 0)
                {
                    if (recordSetTransitionNode.AssociationNode1.Any(x => !RecordSetTransitionNodeKeys.Contains(x.Key)))
                    {
                        continue;
                    }
                }

                var isVisible = false;
                // The entry is matched on the default name only and may be null when no entry
                // matches.
                var recordSetTransitionEnumEntry = enumDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == recordSetTransitionNode.Value);
                var optionalParameters = new List<AssociationParameterDefinition>();
                // Set when a parameter has an unexpected child key, which drops the whole
                // transition, not only that parameter.
                var skipRecordSetTransition = false; // If there are parameters not matching the expectations, that association is skipped
                if (recordSetTransitionNode?.AssociationNode1 != null)
                {
                    // The indexer throws if a translation result lacks this association's key, so
                    // every language must carry it.
                    var translations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.AssociationTranslations[$"A{association.Id}"]);
                    foreach (var optionalParameter in recordSetTransitionNode.AssociationNode1)
                    {
                        if(Equals(optionalParameter?.Key, OptionalParameter))
                        {
                            var additionalAttributesForParameters = new List<IPropertyDefinitionAttribute>();
                            if (optionalParameter?.AssociationNode1 != null)
                            {
                                if (optionalParameter.AssociationNode1.Any(x => !OptionalParameterContentNodeKeys.Contains(x.Key)))
                                {
                                    skipRecordSetTransition = true;
                                    // Leaving the loop here discards parameters already collected,
                                    // since the transition is not added at all.
                                    break; // We are done
                                }
                            }

                            // Parameters whose value is not an unsigned index, or whose index is
                            // unknown, are ignored without skipping the transition.
                            if(uint.TryParse(optionalParameter?.Value, out var parameterIndex))
                            {
                                var paramterDefinition = engpXmlInterpretedObjectProvider.GetParameterDefinition(parameterIndex);
                                if (paramterDefinition != null)
                                {
                                    // Parameter Visible
                                    var parameterVisibleValue = optionalParameter.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)?.Value;
                                    // Only a case-insensitive "true" counts as visible; a missing
                                    // or any other value hides the parameter.
                                    var isParameterVisible = parameterVisibleValue != null && parameterVisibleValue.ToLower() == bool.TrueString.ToLower();

                                    // Handle special case for association recordset - transition
                                    if (parameterIndex == 1834u)
                                    {
                                        // Parameter predefined motor type controls the visibility of the parameter page.
                                        isVisible = isParameterVisible;
                                    }
                                    else
                                    {
                                        // Hidden parameters are left out of the definition
                                        // entirely.
                                        if (isParameterVisible)
                                        {
                                            // Null here means the name still has to be built from
                                            // the XML text and translations; a non-null value is
                                            // taken from the parameter as is.
                                            LocalizedString optionalParameterLocalizedName = (LocalizedString)(string)null;
                                            var optionalParameterName = optionalParameter.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                            var optionalParameterNameId = optionalParameter.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id;
                                            if (optionalParameterName == null)
                                            {
                                                optionalParameterLocalizedName = paramterDefinition.Name;
                                            }

                                            // Without an id the name translation is looked up with
                                            // suffix ".0".
                                            if (!optionalParameterNameId.HasValue)
                                            {
                                                optionalParameterNameId = 0x00;
                                            }

                                            // Override the parameter data type
                                            var optionalParameterDataTypeName = optionalParameter.AssociationNode1.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                                            // An explicit data type name overrides the parameter's
                                            // own type; an unknown name yields null rather than
                                            // falling back.
                                            var optionalParameterDataTypeDefinition = optionalParameterDataTypeName == null ? paramterDefinition.DataTypeDefinition : engpXmlInterpretedObjectProvider.GetDataTypeDefinition(optionalParameterDataTypeName);
                                            if(optionalParameterDataTypeDefinition is IUnionDataTypeDefinition unionDataTypeDefinition)
                                            {
                                                // Union types get their default content type as the
                                                // preselected one.
                                                additionalAttributesForParameters.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDataTypeDefinition.DefaultContentType));
                                            }

                                            LocalizedString optionalParameterLocalizedDescription = (LocalizedString)(string)null;
                                            var optionalParameterDescription = optionalParameter.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                                            var optionalParameterDescriptionId = optionalParameter.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id;
                                            if (optionalParameterDescription == null)
                                            {
                                                optionalParameterLocalizedDescription = paramterDefinition.Description;
                                            }

                                            if (!optionalParameterDescriptionId.HasValue)
                                            {
                                                optionalParameterDescriptionId = 0x00;
                                            }

                                            var physicalQuantitySymbol = optionalParameter.AssociationNode1.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;

                                            // Without an explicit symbol the quantity linked to
                                            // the parameter itself is reused; SingleOrDefault
                                            // throws if it has more than one link.
                                            var physicalQuantityDefinition = physicalQuantitySymbol == null
                                                ? paramterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().SingleOrDefault()?.PhysicalQuantityDefinition
                                                : engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(physicalQuantitySymbol);


                                            if (physicalQuantityDefinition != null)
                                            {
                                                additionalAttributesForParameters.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));
                                                // The first unit of the quantity is preselected; it
                                                // may be null if the quantity has no units.
                                                additionalAttributesForParameters.Add(new GlobalSelectedUnitDefinitionAttribute(physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(), null));
                                            }

                                            // Handle parameter name and description
                                            StringBuilder builderParameterName = null;
                                            // Only names given in the XML get translations
                                            // appended; inherited names are kept unchanged.
                                            if (optionalParameterLocalizedName == (LocalizedString)(string)null)
                                            {
                                                builderParameterName = new StringBuilder(optionalParameterName);
                                            }

                                            StringBuilder builderParameterDescription = null;
                                            if (optionalParameterLocalizedDescription == (LocalizedString)(string)null)
                                            {
                                                builderParameterDescription = new StringBuilder(optionalParameterDescription);
                                            }

                                            if (translations != null)
                                            {
                                                foreach (var translationsForLanguage in translations)
                                                {
                                                    // Only the first result per language is used, and
                                                    // within it only the first translation set.
                                                    var translationListForLanguage = translationsForLanguage.FirstOrDefault()?.FirstOrDefault()?.TranslationList;
                                                    // Matching is by identifier suffix, so with id 5 an
                                                    // identifier ending ".15" does not match but one
                                                    // ending ".5" does; the first match wins.
                                                    var translationForOptionalParameterName = translationListForLanguage?.FirstOrDefault(x => x.Identifier.EndsWith($".{optionalParameterNameId}"))?.Value;
                                                    var translationForOptionalParameterDescription = translationListForLanguage?.FirstOrDefault(x => x.Identifier.EndsWith($".{optionalParameterDescriptionId}"))?.Value;

                                                    builderParameterName?.AppendTranslationToBuilder(translationsForLanguage.Key, translationForOptionalParameterName);
                                                    builderParameterDescription?.AppendTranslationToBuilder(translationsForLanguage.Key, translationForOptionalParameterDescription);
                                                }
                                            }

                                            if (builderParameterName != null)
                                            {
                                                optionalParameterLocalizedName = (LocalizedString)builderParameterName.ToString();
                                            }

                                            if (builderParameterDescription != null)
                                            {
                                                optionalParameterLocalizedDescription = (LocalizedString)builderParameterDescription.ToString();
                                            }

                                            optionalParameters.Add(new AssociationParameterDefinition(new EngpXmlAssociationParameterAddress(optionalParameter.Id), parameterIndex, optionalParameterDataTypeDefinition, optionalParameterLocalizedName, optionalParameterNameId.GetValueOrDefault(), optionalParameterLocalizedDescription, optionalParameterDescriptionId.GetValueOrDefault(), additionalAttributesForParameters));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (!skipRecordSetTransition)
                {
                    // The transition keeps its own node id, and the visibility set from the
                    // special parameter, or false.
                    recordSetDefinitions.Add(new RecordSetTransitionDefinition(recordSetTransitionNode.Id, enumDefinition, recordSetTransitionEnumEntry, isVisible, optionalParameters, null));
                }
            }

            return new RecordSetTransitionsDefinition(association.Id, recordSetDefinitions);
        }
    }
}
