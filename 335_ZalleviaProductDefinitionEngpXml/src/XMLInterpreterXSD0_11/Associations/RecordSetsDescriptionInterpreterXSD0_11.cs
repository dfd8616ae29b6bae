/*
 * Turns one association description node into a record-set definition, with one record set per
 * Value child, labelled by an entry of an enum data type. The only entry point is
 * CreateAssociation, which validates the root node against whitelists of allowed child keys and
 * resolves the enum type. It then builds each record set in one of three forms: plain, linked to a
 * method definition, or carrying parameter address selectors and optional parameters. Selectors
 * and optional parameters are read in one pass in document order, and texts are merged with
 * per-language translations taken from the CSV interpretation results. Referenced data types,
 * methods, parameters and physical quantities are all resolved through the supplied
 * EngpXmlInterpretedObjectProvider.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11.Associations
{
    /// <summary>
    /// Adds only the XSD 0.11 parsing logic; the key constants used below (AssociationName,
    /// DataTypeName, Value, MethodDefinitionId and the others) come from the base class.
    /// </summary>
    internal class RecordSetsDescriptionInterpreterXSD0_11 : RecordSetsDescriptionInterpreterBase
    {
        /// <summary>
        /// Whitelist of child keys allowed under an OptionalParameter node; any other key makes the
        /// whole enclosing record set be dropped.
        /// </summary>
        private static readonly IEnumerable<string> OptionalParameterContentNodeKeys = new[]
        {
            "Visible",
            "Name",
            "DataTypeName",
            "Description",
            "PhysicalQuantitySymbol",
            "ParameterAddressSelector"
        };

        /// <summary>
        /// Whitelist of child keys allowed under a ParameterAddressSelector node; any other key
        /// drops the whole enclosing record set.
        /// </summary>
        private static readonly IEnumerable<string> ParameterAddressSelectorContentNodeKeys = new[]
        {
            "AxisId",
            "Id",
            "Indexer",
            "ListIndexer",
            "Name",
            "Description"
        };

        /// <summary>
        /// Whitelist of child keys allowed directly under a record-set Value node; a record set
        /// with any other key is skipped.
        /// </summary>
        private static readonly IEnumerable<string> RecordSetNodeKeys = new[]
        {
            "MethodDefinitionId",
            "OptionalParameter",
            "ParameterAddressSelector"
        };

        /// <summary>
        /// Whitelist of keys allowed at the association root; one foreign key makes the method
        /// return null.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[]
        {
            "DataTypeName",
            "Value"
        };

        /// <summary>
        /// Returns null when the association is null, has no nodes, carries a different
        /// AssociationName, contains a root key outside the whitelist, or names a data type that is
        /// not an enum. Otherwise it returns a RecordSetsDefinition, possibly with an empty
        /// record-set list.
        /// </summary>
        public static PropertyDefinitions.AssociationDefinition.AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // SingleOrDefault throws InvalidOperationException if the root holds more than one
            // DataTypeName node, so duplicates fail instead of returning null.
            if (
                association?.AssociationNode == null
                || !Equals(association.AssociationName, AssociationName)
                || association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key))
                || !(engpXmlInterpretedObjectProvider.GetDataTypeDefinition(association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value) is IEnumDataTypeDefinition dataTypeDefinition)
            )
                return null;

            // Collects the record sets that pass validation; each Value node adds at most one
            // entry.
            var recordSets = new List<RecordSetDefinition>();

            // Only Value nodes become record sets; the DataTypeName node was consumed by the
            // header check.
            foreach (var recordSetNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // A record set whose children include a key outside RecordSetNodeKeys is silently
                // skipped, while the other record sets are still processed.
                if (recordSetNode?.AssociationNode1?.Length > 0 && recordSetNode.AssociationNode1.Any(x => !RecordSetNodeKeys.Contains(x.Key)))
                    continue;
                
                // The label is the enum entry whose default name text equals the node's Value; it
                // is null when no entry matches or the enum has no entries.
                var recordSetLabelValue = dataTypeDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == recordSetNode.Value);
                // Throws if a record set lists MethodDefinitionId more than once, because
                // SingleOrDefault allows at most one match.
                var methodDefinitionId = recordSetNode.AssociationNode1?.SingleOrDefault(x => x.Key == MethodDefinitionId)?.Value;
                
                // The first child only tests whether the record set has children at all, which
                // picks one of three forms.
                var firstAssociationNode = recordSetNode.AssociationNode1?.FirstOrDefault();
                // With no children at all, the record set carries just its id, the enum type and
                // the label.
                if (firstAssociationNode == null)
                    recordSets.Add(new RecordSetDefinition(recordSetNode.Id, dataTypeDefinition, recordSetLabelValue));
                else if (methodDefinitionId != null)
                {
                    // A non-numeric or negative id such as "abc" or "-1" fails uint.TryParse, so
                    // the record set is still added but with a null method definition.
                    var methodDefinition = uint.TryParse(methodDefinitionId, out uint methodId) ? engpXmlInterpretedObjectProvider.GetMethodDefinition(methodId) : null;
                    // When MethodDefinitionId is present, any OptionalParameter or
                    // ParameterAddressSelector siblings are ignored.
                    recordSets.Add(new RecordSetDefinition(recordSetNode.Id, dataTypeDefinition, recordSetLabelValue, methodDefinition));
                }
                else
                {
                    // Parameter form: these lists receive the selectors and optional parameters
                    // found among the children.
                    var optionalParameterDefinitions = new List<AssociationParameterDefinition>();
                    var parameterAddressSelectorDefinitions = new List<ParameterAddressSelectorDefinition>();
                    // Set when a selector or optional parameter holds a foreign key; the whole
                    // record set is then left out at the end.
                    bool ignoreParameter = false;

                    if (recordSetNode?.AssociationNode1 != null)
                    {
                        // Groups translation results by language, each element being the
                        // association's translation entry under "A" plus the association id, for
                        // example "A42" for id 42. The lookup is null when no translation
                        // interpreters are given.
                        var translationListLookup = translationCsvInterpreters?.
                            ToLookup(
                                x => x.Language,
                                y => y.AssociationTranslations[$"A{association.Id}"]);

                        // Children are handled strictly in document order, so a selector is only
                        // available to optional parameters that come after it.
                        foreach (var parameterAddressSelectorAssociationChildNode in recordSetNode.AssociationNode1)
                        {
                            if (Equals(parameterAddressSelectorAssociationChildNode?.Key, ParameterAddressSelector))
                            {
                                // A selector without child nodes is skipped through the else
                                // branch below and adds no definition.
                                if (parameterAddressSelectorAssociationChildNode?.AssociationNode1 != null)
                                {
                                    // One unknown key aborts the loop over children and marks the
                                    // record set to be dropped.
                                    if (parameterAddressSelectorAssociationChildNode.AssociationNode1.Any(x => !ParameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                                    {
                                        ignoreParameter = true;
                                        break;
                                    }
                                }
                                else
                                    continue;

                                // Each of these lookups throws if the key occurs twice under the
                                // same selector.
                                var axisIdChildNode = parameterAddressSelectorAssociationChildNode.AssociationNode1.SingleOrDefault(x => x.Key == AxisId);
                                var idChildNode = parameterAddressSelectorAssociationChildNode.AssociationNode1.SingleOrDefault(x => x.Key == Id);
                                var indexerChildNode = parameterAddressSelectorAssociationChildNode.AssociationNode1.SingleOrDefault(x => x.Key == Indexer);
                                var listIndexerChildNode = parameterAddressSelectorAssociationChildNode.AssociationNode1.SingleOrDefault(x => x.Key == ListIndexer);

                                // All four address parts must be present and parse as uint;
                                // otherwise this selector is skipped without affecting the rest of
                                // the record set.
                                if (axisIdChildNode == null || idChildNode == null || indexerChildNode == null || listIndexerChildNode == null || !uint.TryParse(axisIdChildNode.Value, out var axisId) || !uint.TryParse(idChildNode.Value, out var addressId) || !uint.TryParse(indexerChildNode.Value, out var indexerId) || !uint.TryParse(listIndexerChildNode.Value, out var listIndexerId))
                                    continue;

                                var nameChildNodeValue = parameterAddressSelectorAssociationChildNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                // The Id of the Name child, or 0 if absent, serves as the suffix
                                // used to find its translation.
                                var nameId = parameterAddressSelectorAssociationChildNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id ?? 0;
                                var descriptionChildNodeValue = parameterAddressSelectorAssociationChildNode.AssociationNode1?.SingleOrDefault(x => x.Key == Description)?.Value;
                                var descriptionId = parameterAddressSelectorAssociationChildNode.AssociationNode1?.SingleOrDefault(x => x.Key == Description)?.Id ?? 0;

                                // Each builder starts from the default text of the node passed to
                                // it, and translations for every language are appended below.
                                var descriptionStringBuilder = new StringBuilder(nameChildNodeValue);
                                var nameStringBuilder = new StringBuilder(descriptionChildNodeValue);

                                if (translationListLookup != null)
                                {
                                    foreach (var languageKeyValue in translationListLookup)
                                    {
                                        // Per language, only the first translation entry is used,
                                        // and within it the first item's TranslationList.
                                        var translationList = languageKeyValue.FirstOrDefault()?.FirstOrDefault()?.TranslationList;
                                        // Matching is by identifier suffix: id 7 matches "A.B.7"
                                        // but not "A.B.17", and the first match wins. An absent
                                        // Name child gives id 0, which matches identifiers ending
                                        // in ".0".
                                        var name = translationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                        var description = translationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;
                                        // The helper receives the language key and the found text,
                                        // which is null when no identifier matched.
                                        LocalizedStringHelper.AppendTranslationToBuilder(descriptionStringBuilder, languageKeyValue.Key, name);
                                        LocalizedStringHelper.AppendTranslationToBuilder(nameStringBuilder, languageKeyValue.Key, description);
                                    }
                                }

                                // The stored definition keeps the node's Value, which is what
                                // OptionalParameter children use later to reference it.
                                parameterAddressSelectorDefinitions.Add(new ParameterAddressSelectorDefinition(
                                    parameterAddressSelectorAssociationChildNode.Id,
                                    parameterAddressSelectorAssociationChildNode.Value,
                                    axisId,
                                    addressId,
                                    indexerId,
                                    listIndexerId,
                                    descriptionStringBuilder.ToString(),
                                    nameId,
                                    nameStringBuilder.ToString(),
                                    descriptionId));
                            }

                            // Checked independently of the selector branch; a child whose key is
                            // neither is ignored.
                            if (Equals(parameterAddressSelectorAssociationChildNode?.Key, OptionalParameter))
                            {
                                // Collects extra attributes for this optional parameter: selected
                                // union content type, selector link, physical quantity and default
                                // unit.
                                var propertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();

                                if (parameterAddressSelectorAssociationChildNode?.AssociationNode1 != null)
                                {
                                    // As with selectors, one unknown key aborts the loop over
                                    // children and drops the whole record set.
                                    if (parameterAddressSelectorAssociationChildNode.AssociationNode1.Any(x => !OptionalParameterContentNodeKeys.Contains(x.Key)))
                                    {
                                        ignoreParameter = true;
                                        break;
                                    }
                                }

                                // The node Value is the parameter id; an unparseable id or one the
                                // provider does not resolve makes the child contribute nothing.
                                if (uint.TryParse(parameterAddressSelectorAssociationChildNode?.Value, out uint parameterId))
                                {
                                    var parameter = engpXmlInterpretedObjectProvider.GetParameterDefinition(parameterId);
                                    if (parameter != null)
                                    {
                                        // Only parameters whose Visible child equals "true",
                                        // compared case-insensitively, are added; a missing
                                        // Visible child excludes the parameter.
                                        var optional = parameterAddressSelectorAssociationChildNode.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)?.Value;
                                        if (optional?.ToLower() == true.ToString().ToLower())
                                        {
                                            // The name stays null when a Name child exists and is
                                            // then built from that text plus translations. Without
                                            // a Name child it falls back to the parameter's own
                                            // name, and no translation is applied.
                                            LocalizedString name = null;
                                            var nameChildNodeValue = parameterAddressSelectorAssociationChildNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                            uint? nameId = parameterAddressSelectorAssociationChildNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id;
                                            if (nameChildNodeValue == null)
                                            {
                                                name = parameter.Name;
                                            }

                                            // Defaulting to 0 keeps the later nameId.Value valid
                                            // and makes the translation lookup use the suffix
                                            // ".0".
                                            if (nameId == null)
                                                nameId = 0;

                                            var dataTypeDefinitionChildNodeValue = parameterAddressSelectorAssociationChildNode.AssociationNode1.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                                            // A DataTypeName child overrides the parameter's own
                                            // data type, looked up through the provider.
                                            var parameterDataTypeDefinition = dataTypeDefinitionChildNodeValue != null ? engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeDefinitionChildNodeValue) : parameter.DataTypeDefinition;
                                            // Union types get an attribute preselecting their
                                            // default content type.
                                            if (parameterDataTypeDefinition is IUnionDataTypeDefinition unionDataTypeDefinition)
                                            {
                                                propertyDefinitionAttributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDataTypeDefinition.DefaultContentType));
                                            }

                                            // The ParameterAddressSelector child names a selector
                                            // by its Value. Only selectors parsed earlier in this
                                            // record set are searched, and two selectors with the
                                            // same Value make SingleOrDefault throw.
                                            var parameterAddressSelectorValue = parameterAddressSelectorAssociationChildNode.AssociationNode1.SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;
                                            var parameterAddressSelector = parameterAddressSelectorDefinitions.SingleOrDefault(x => Equals(x.Value, parameterAddressSelectorValue));
                                            if (parameterAddressSelector != null)
                                            {
                                                propertyDefinitionAttributes.Add(new ParameterAddressSelectorDefinitionAttribute(parameterAddressSelector));
                                            }

                                            LocalizedString description = null;
                                            var descriptionChildNodeValue = parameterAddressSelectorAssociationChildNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                                            var descriptionId = parameterAddressSelectorAssociationChildNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id;

                                            // Same fallback as the name: without a Description
                                            // child the parameter's own description is used,
                                            // untranslated.
                                            if (descriptionChildNodeValue == null)
                                            {
                                                description = parameter.Description;
                                            }

                                            if (descriptionId == null)
                                                descriptionId = 0;

                                            var physicalQuantitySymbolValue = parameterAddressSelectorAssociationChildNode.AssociationNode1.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;
                                            // Without a PhysicalQuantitySymbol child the
                                            // parameter's existing physical quantity link is
                                            // reused, and more than one such link throws. With a
                                            // symbol, the quantity is looked up through the
                                            // provider.
                                            var physicalQuantityDefinitionValue = physicalQuantitySymbolValue == null
                                                ? parameter.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().SingleOrDefault()?.PhysicalQuantityDefinition
                                                : engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(physicalQuantitySymbolValue);

                                            if (physicalQuantityDefinitionValue != null)
                                            {
                                                propertyDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinitionValue));
                                                // The first unit of the quantity becomes the
                                                // selected unit; it is null if the quantity lists no
                                                // units.
                                                propertyDefinitionAttributes.Add(new GlobalSelectedUnitDefinitionAttribute(physicalQuantityDefinitionValue.UnitDefinitions.FirstOrDefault()));
                                            }

                                            // A builder exists only when the text came from the
                                            // node rather than from the parameter, so only
                                            // node-supplied texts receive translations.
                                            StringBuilder nameStringBuilder = null;
                                            if (name == null)
                                            {
                                                nameStringBuilder = new StringBuilder(nameChildNodeValue);
                                            }

                                            StringBuilder descriptionStringBuilder = null;
                                            if (description == null)
                                            {
                                                descriptionStringBuilder = new StringBuilder(descriptionChildNodeValue);
                                            }

                                            if (translationListLookup != null)
                                            {
                                                foreach (var languageKeyValue in translationListLookup)
                                                {
                                                    var translationList = languageKeyValue.FirstOrDefault()?.FirstOrDefault()?.TranslationList;
                                                    // Uses the same ".{id}" suffix match as for
                                                    // selectors; for example, descriptionId 12 matches
                                                    // identifiers ending in ".12".
                                                    var nameTranslation = translationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                                    var descriptionTranslation = translationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;

                                                    if (nameStringBuilder != null)
                                                    {
                                                        LocalizedStringHelper.AppendTranslationToBuilder(nameStringBuilder, languageKeyValue.Key, nameTranslation);
                                                    }

                                                    if (descriptionStringBuilder != null)
                                                    {
                                                        LocalizedStringHelper.AppendTranslationToBuilder(descriptionStringBuilder, languageKeyValue.Key, descriptionTranslation);
                                                    }
                                                }
                                            }

                                            if (nameStringBuilder != null)
                                            {
                                                name = nameStringBuilder.ToString();
                                            }

                                            if (descriptionStringBuilder != null)
                                            {
                                                description = descriptionStringBuilder.ToString();
                                            }

                                            // The address wraps the OptionalParameter node's own
                                            // Id, and nameId and descriptionId are non-null here
                                            // because of the defaults set above.
                                            optionalParameterDefinitions.Add(new AssociationParameterDefinition(
                                                new EngpXmlAssociationParameterAddress(parameterAddressSelectorAssociationChildNode.Id),
                                                parameterId,
                                                parameterDataTypeDefinition,
                                                name,
                                                nameId.Value,
                                                description,
                                                descriptionId.Value,
                                                propertyDefinitionAttributes));
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // A record set is dropped as a whole once any selector or optional parameter
                    // failed the key check. Skipped or invisible entries, by contrast, only leave
                    // that entry out.
                    if (!ignoreParameter)
                        recordSets.Add(new RecordSetDefinition(recordSetNode.Id, dataTypeDefinition, recordSetLabelValue, optionalParameterDefinitions, parameterAddressSelectorDefinitions));
                }
            }

            // After the header checks pass, a definition is always returned, carrying the
            // association id even when no record set survived.
            return new RecordSetsDefinition(association.Id, recordSets);
        }
    }
}
