/*
 * Builds a RecordSetsDefinition from one association node of an EngpXml description, or returns
 * null when the node does not fit. CreateAssociation first checks the root child keys and resolves
 * the root DataTypeName to an enum data type. It then turns each Value child into a
 * RecordSetDefinition in one of three forms: bare (no children), bound to a method definition
 * (MethodDefinitionId present), or carrying parameter address selectors and optional parameters.
 * Referenced definitions are resolved through the EngpXmlInterpretedObjectProvider, and localized
 * names and descriptions come from the translation CSV results. Inside one record set node, an
 * optional parameter can only link to address selectors that appear before it among the node's
 * children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13.Associations
{
    /// <summary>
    /// Holds only static key lists and one static method, so it keeps no state between calls. The
    /// key names it compares against, such as AssociationName, Value and DataTypeName, are
    /// inherited from RecordSetsDescriptionInterpreterBase.
    /// </summary>
    internal class RecordSetsDescriptionInterpreterXSD0_13 : RecordSetsDescriptionInterpreterBase
    {
        #region Key & Value Collections
        #region Association Node Keys

        /// <summary>
        /// The collection of expected content node keys for an optional parameter
        /// </summary>
        private static readonly IEnumerable<string> OptionalParameterContentNodeKeys = new[]
        {
            "Visible",
            "Name",
            "DataTypeName",
            "Description",
            "PhysicalQuantitySymbol",
            "ParameterAddressSelector",
            "DefaultUnitSymbol",
            "DefaultParameterAxis",
            "DefaultParameterDataId",
            "DefaultParameterInstanceNumber",
            "DefaultParameterArrayIndex",
            "MinimumParameterAxis",
            "MinimumParameterDataId",
            "MinimumParameterInstanceNumber",
            "MinimumParameterArrayIndex",
            "MaximumParameterAxis",
            "MaximumParameterDataId",
            "MaximumParameterInstanceNumber",
            "MaximumParameterArrayIndex",
            "RefusePluginMinimumValue",
            "RefusePluginMaximumValue"
        };

        /// <summary>
        /// The collection of expected content node keys for a parameter address selector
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
        /// The collection of expected content node keys for a default unit symbol
        /// </summary>
        private static readonly IEnumerable<string> DefaultUnitSymbolContentNodeKeys = new[]
        {
            "DefaultValue",
            "MinimumValue",
            "MaximumValue"
        };

        /// <summary>
        /// The collection of expected content node keys for the record set node
        /// </summary>
        private static readonly IEnumerable<string> RecordSetNodeKeys = new[]
        {
            "MethodDefinitionId",
            "OptionalParameter",
            "ParameterAddressSelector"
        };

        /// <summary>
        /// The collection of expected content node keys for the root node
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[]
        {
            "DataTypeName",
            "Value"
        };

        #endregion
        #endregion
        /// <summary>
        /// Returns null when the association is absent, has another name, has unknown root keys, or
        /// names a data type that is not an enum. Otherwise it returns a RecordSetsDefinition with
        /// the association's Id, whose list may be empty when no Value child survives validation.
        /// LINQ SingleOrDefault is used for keyed children throughout, so a node with the same key
        /// twice throws InvalidOperationException instead of returning null.
        /// </summary>
        public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
                                                              IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
                                                              EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // A null association, a null child list or a different association name all mean this
            // interpreter does not apply.
            if ((association?.AssociationNode is null) || (!Equals(association.AssociationName, AssociationName)))
            {
                return null;
            }
            // One unknown root key rejects the association outright. There is no partial
            // interpretation at this level.
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // A missing DataTypeName child gives a null name, which is passed to the provider as
            // it is.
            var dataTypeName = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;

            // Record sets are keyed by enum entries, so any data type that is not an
            // IEnumDataTypeDefinition, including a lookup that returns null, makes the association
            // invalid.
            if (!(engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) is IEnumDataTypeDefinition dataTypeDefinition))
            {
                return null;
            }
            var recordSetDefinitionList = new List<RecordSetDefinition>();
            // Each Value child is one record set. Children with other keys, such as DataTypeName,
            // are not treated as record sets.
            foreach (var recordSetNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // The key check only runs when the node has children. A childless Value node
                // passes and becomes a bare record set further down.
                if (recordSetNode?.AssociationNode1 != null)
                {
                    if (recordSetNode.AssociationNode1.Any(x => !RecordSetNodeKeys.Contains(x.Key)))
                    {
                        continue;
                    }
                }
                // The record set's Value text is matched against each entry's default-language
                // name. With no match, enumEntry stays null and the record set is still created.
                var enumEntry = dataTypeDefinition.EnumEntries
                    ?.FirstOrDefault(x => x.Name.DefaultValue == recordSetNode.Value);
                // A missing MethodDefinitionId child leaves this null, which sends the node to the
                // optional-parameter branch below.
                var methodDefinitionId = recordSetNode.AssociationNode1
                    ?.SingleOrDefault(x => x.Key == MethodDefinitionId)
                    ?.Value;
                // This takes the first child of any key, not an OptionalParameter node in
                // particular. It is null only when the node has no children at all, which is what
                // marks a bare record set.
                var optionalParameterNode = recordSetNode.AssociationNode1?.FirstOrDefault();
                if (optionalParameterNode is null)
                {
                    // This is a bare record set: only the node Id, the enum data type and the
                    // matched entry (possibly null).
                    recordSetDefinitionList.Add(new RecordSetDefinition(recordSetNode.Id, dataTypeDefinition, enumEntry));
                }
                else
                {
                    // A MethodDefinitionId takes priority. Any OptionalParameter or
                    // ParameterAddressSelector children of the same node are then ignored.
                    if (methodDefinitionId != null)
                    {
                        IMethodDefinition methodDefinition = null;
                        // Text that does not parse as uint leaves methodDefinition null, and the
                        // record set is still added with that null method.
                        if (uint.TryParse(methodDefinitionId, out var method))
                        {
                            methodDefinition = engpXmlInterpretedObjectProvider.GetMethodDefinition(method);
                        }
                        recordSetDefinitionList.Add(new RecordSetDefinition(recordSetNode.Id, dataTypeDefinition, enumEntry, methodDefinition));
                    }
                    else
                    {
                        // These two lists fill up while the node's children are walked. They are
                        // only used if no child triggers skipRecordNode.
                        var associationParameterDefinitionList = new List<AssociationParameterDefinition>();
                        var addressSelectorList = new List<ParameterAddressSelectorDefinition>();
                        var skipRecordNode = false;
                        // Always true here, because reaching this branch needs a non-null first
                        // child, so AssociationNode1 is non-null.
                        if (recordSetNode?.AssociationNode1 != null)
                        {
                            // Groups the translation results by Language. Each element is that
                            // result's association translations under the key "A" followed by the
                            // association Id, so Id 7 gives "A7". The lookup is built once per
                            // record set node and reused for the selectors and the parameters
                            // below.
                            var translationLookup = translationCsvInterpreters?
                                .ToLookup(x => x.Language,
                                    y => y.AssociationTranslations[$"A{association.Id}"]);

                            //assoc/value
                            foreach (var addressSelector in recordSetNode.AssociationNode1)
                            {
                                // The key checks at this point and further down are not exclusive,
                                // but a child carries only one key, so at most one branch runs per
                                // child.
                                if (Equals(addressSelector?.Key, ParameterAddressSelector))
                                {
                                    if (addressSelector?.AssociationNode1 != null)
                                    {
                                        // One unknown key inside a selector abandons the entire
                                        // record set node, even if parameters or selectors were
                                        // already collected.
                                        if (addressSelector.AssociationNode1.Any(x => !ParameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                                        {
                                            skipRecordNode = true;
                                            break;
                                        }
                                    }

                                    // SingleOrDefault throws if a selector repeats any of these
                                    // four keys.
                                    var axisIdNode = addressSelector.AssociationNode1?.SingleOrDefault(x => x.Key == AxisId);
                                    var idNode = addressSelector.AssociationNode1?.SingleOrDefault(x => x.Key == Id);
                                    var indexerNode = addressSelector.AssociationNode1?.SingleOrDefault(x => x.Key == Indexer);
                                    var listIndexerNode = addressSelector.AssociationNode1?.SingleOrDefault(x => x.Key == ListIndexer);
                                    // All four address parts must be present and parse as uint.
                                    // Otherwise only this selector is skipped and the loop moves
                                    // to the next child. Text such as "-1" or "abc" fails here.
                                    if (axisIdNode == null || idNode == null || indexerNode == null || listIndexerNode == null ||
                                        !uint.TryParse(axisIdNode.Value, out var axisId) ||
                                        !uint.TryParse(idNode.Value, out var id) ||
                                        !uint.TryParse(indexerNode.Value, out var indexer) ||
                                        !uint.TryParse(listIndexerNode.Value, out var listIndexer))
                                    {
                                        continue;
                                    }
                                    var name = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                    // A missing Name child gives nameId 0. Translation lookup then
                                    // searches identifiers ending in ".0".
                                    var nameId = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id ?? 0;
                                    var description = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                                    var descriptionId = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id ?? 0;
                                    // Builders start from the untranslated text. StringBuilder
                                    // accepts a null string and starts empty.
                                    var nameLocalizedStringBuilder = new StringBuilder(name);
                                    var descriptionLocalizedStringBuilder = new StringBuilder(description);

                                    // Runs zero times when no translation results were passed in,
                                    // leaving the untranslated text only.
                                    foreach (var translations in translationLookup ?? Enumerable.Empty<IGrouping<string, IEnumerable<AssociationDefinitionTranslationItem>>>())
                                    {
                                        // Only the first translation collection of the first
                                        // result for each language is searched.
                                        var assocDefList = translations.FirstOrDefault();
                                        // The match is on the suffix "." plus the id. For nameId
                                        // 12, an identifier ending in ".12" matches, but one
                                        // ending in ".112" does not, because the dot is required.
                                        // A missing translation passes null to the append helper.
                                        var localizedNameTranslation = assocDefList?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                        var localizedDescriptionTranslation = assocDefList?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;
                                        nameLocalizedStringBuilder.AppendTranslationToBuilder(translations.Key, localizedNameTranslation);
                                        descriptionLocalizedStringBuilder.AppendTranslationToBuilder(translations.Key, localizedDescriptionTranslation);
                                    }


                                    // The selector's own Value is kept on the definition. Later
                                    // OptionalParameter children refer to the selector by this
                                    // Value through their ParameterAddressSelector child.
                                    addressSelectorList.Add(new ParameterAddressSelectorDefinition(addressSelector.Id, addressSelector.Value,
                                        axisId, id, indexer, listIndexer,
                                        nameLocalizedStringBuilder.ToString(), nameId,
                                        descriptionLocalizedStringBuilder.ToString(), descriptionId));
                                }

                                if (Equals(addressSelector?.Key, OptionalParameter))
                                {
                                    // The key check only runs when the parameter node has
                                    // children. A parameter without children still goes on to the
                                    // Visible check, where its missing Visible child makes it
                                    // skipped.
                                    if (addressSelector?.AssociationNode1 != null)
                                    {
                                        //assoc/value/paramDef values.
                                        if (addressSelector.AssociationNode1.Any(x => !OptionalParameterContentNodeKeys.Contains(x.Key)))
                                        {
                                            // As with selectors, one foreign key discards the
                                            // whole record set node, not just this parameter.
                                            skipRecordNode = true;
                                            break;
                                        }
                                    }
                                    string parameterAddressSelectorValue;
                                    uint? nameId;
                                    uint? descriptionId;
                                    var parameterAttributes = new List<IPropertyDefinitionAttribute>();
                                    // The parameter node's Value is the id of a
                                    // ParameterDefinition. An unparsable id, or one the provider
                                    // cannot resolve, drops this parameter silently.
                                    if (uint.TryParse(addressSelector?.Value, out var parameterDefinitionId))
                                    {
                                        var parameterDefinition = engpXmlInterpretedObjectProvider.GetParameterDefinition(parameterDefinitionId);
                                        if (parameterDefinition != null)
                                        {
                                            var visible = addressSelector.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)?.Value;
                                            // Only a Visible value equal to "true", compared
                                            // case-insensitively because bool.ToString() gives
                                            // "True", keeps the parameter. A missing Visible child
                                            // or any other text, such as "false" or "1", skips it.
                                            if (visible == null || visible.ToLower() != true.ToString().ToLower())
                                            {
                                                continue;
                                            }

                                            // The null LocalizedString marks that the name still
                                            // has to be built from the node's Name text and its
                                            // translations, further down.
                                            LocalizedString parameterName = (string)null;
                                            var nameValue = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                            nameId = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id;
                                            // Without a Name child, the parameter definition's own
                                            // name is used and no name builder is created later.
                                            if (nameValue == null)
                                            {
                                                parameterName = parameterDefinition.Name;
                                            }

                                            // Forces nameId to a concrete value, so the later "."
                                            // + nameId suffix is ".0" and never ".".
                                            if (!nameId.HasValue)
                                            {
                                                nameId = 0;
                                            }

                                            var dataTypeNameValue = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                                            // A DataTypeName child overrides the parameter
                                            // definition's own data type. Every limit and default
                                            // below is parsed against this chosen type. An unknown
                                            // name skips the optional parameter.
                                            var dataType = dataTypeNameValue != null ? engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeNameValue) : parameterDefinition.DataTypeDefinition;
                                            // An unknown DataTypeName, or a parameter definition
                                            // without a data type, drops this optional parameter.
                                            if (dataType == null)
                                            {
                                                continue;
                                            }

                                            //add a GlobalSelectedDataTypeDefinitionAttribute when the datatype is a union
                                            if (dataType is IUnionDataTypeDefinition unionDefinition)
                                            {
                                                // For a union type, the union's default content type
                                                // is recorded as the selected member.
                                                parameterAttributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDefinition.DefaultContentType));
                                            }

                                            // The lookup only sees selectors processed earlier in
                                            // this node's child loop, so a selector listed after
                                            // the parameter is not found. SingleOrDefault throws
                                            // if two earlier selectors share the same Value.
                                            parameterAddressSelectorValue = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;
                                            var parameterAddressSelector =
                                                addressSelectorList.SingleOrDefault(x => Equals(x.Value, parameterAddressSelectorValue));
                                            // A missing or unmatched ParameterAddressSelector
                                            // reference adds no attribute. It does not skip the
                                            // parameter.
                                            if (parameterAddressSelector != null)
                                            {
                                                parameterAttributes.Add(new ParameterAddressSelectorDefinitionAttribute(parameterAddressSelector));
                                            }

                                            // Same null sentinel and fallback scheme as for the
                                            // name: a missing Description child falls back to the
                                            // definition's description.
                                            LocalizedString parameterDescription = (string)null;
                                            var descriptionValue = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                                            descriptionId = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id;
                                            if (descriptionValue == null)
                                            {
                                                parameterDescription = parameterDefinition.Description;
                                            }

                                            if (!descriptionId.HasValue)
                                            {
                                                descriptionId = 0;
                                            }

                                            // Without a PhysicalQuantitySymbol child, the quantity
                                            // comes from the definition's single
                                            // PhysicalQuantityDefinitionLinkAttribute, if any.
                                            // With the child, the symbol is looked up through the
                                            // provider, which may yield null for an unknown
                                            // symbol. SingleOrDefault throws if the definition
                                            // carries more than one link attribute.
                                            var physicalQuantition =
                                                addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value is null
                                                ? parameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().SingleOrDefault()?.PhysicalQuantityDefinition
                                                : engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value);
                                            var physicalQuantityDefinition = physicalQuantition;

                                            // Collected before the branch below because both the
                                            // no-quantity and the quantity paths use these nodes.
                                            var defaultUnitSymbolNodes = addressSelector.AssociationNode1.Where(x => x.Key == DefaultUnitSymbol).ToList();
                                            // The data type's own minimum, maximum and default are
                                            // computed once and handed to ParseValue as the third
                                            // argument in both paths.
                                            var minimumValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataType);
                                            var maximumValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataType);
                                            var defaultValue = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(dataType);
                                            // Exactly one DefaultUnitSymbol node with no physical
                                            // quantity means plain scalar limits. Two or more such
                                            // nodes without a quantity add no default or limit
                                            // attributes at all.
                                            if (defaultUnitSymbolNodes.Count == 1 && physicalQuantityDefinition is null)
                                            {
                                                var node = defaultUnitSymbolNodes.First();
                                                // In this path a malformed unit node drops the whole
                                                // optional parameter, unlike the quantity path,
                                                // which only skips the unit node.
                                                if (node.AssociationNode1 is null || !node.AssociationNode1.Any())
                                                {
                                                    continue;
                                                }

                                                // Here the node must carry no unit symbol text,
                                                // because there is no quantity to match it against.
                                                // Any non-blank Value drops the parameter.
                                                if (node.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) ||
                                                    !string.IsNullOrWhiteSpace(node.Value))
                                                {
                                                    continue;
                                                }

                                                var defaultValueNode = node.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                                object dflt = defaultValue;
                                                // StringCleanup yields a pair of NumberType and
                                                // cleaned text. ParseValue receives that pair, the
                                                // chosen data type and the type-derived fallback.
                                                KeyValuePair<NumberType, string> defaultValueCleanString = DeviceXmlInterpreterXSD0_13.StringCleanup(defaultValueNode);
                                                var minimumValueNode = node.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                                object min = minimumValue;
                                                KeyValuePair<NumberType, string> minimumValueCleanString = DeviceXmlInterpreterXSD0_13.StringCleanup(minimumValueNode);
                                                var maximumValueNode = node.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                                object max = maximumValue;
                                                KeyValuePair<NumberType, string> maximumValueCleanString = DeviceXmlInterpreterXSD0_13.StringCleanup(maximumValueNode);

                                                // Both attributes use the selected data type's Type,
                                                // which may come from a DataTypeName override and
                                                // not from the parameter definition.
                                                parameterAttributes.Add(new DefaultValueDefinitionAttribute(dataType.Type,
                                                    DeviceXmlInterpreterXSD0_13.ParseValue(dataType, defaultValueCleanString, dflt)));
                                                parameterAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataType.Type,
                                                    DeviceXmlInterpreterXSD0_13.ParseValue(dataType, minimumValueCleanString, min),
                                                    DeviceXmlInterpreterXSD0_13.ParseValue(dataType, maximumValueCleanString, max)));
                                            }

                                            // A resolved quantity always links the quantity and
                                            // selects its first unit definition. That unit is null
                                            // when the quantity defines no units.
                                            if (physicalQuantityDefinition != null)
                                            {
                                                parameterAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));
                                                parameterAttributes.Add(new GlobalSelectedUnitDefinitionAttribute(physicalQuantityDefinition.UnitDefinitions.FirstOrDefault()));

                                                // Per-unit defaults and limits are only built when
                                                // at least one DefaultUnitSymbol node exists. The
                                                // two dictionary attributes are still added if every
                                                // unit node is later skipped, leaving them empty.
                                                if (defaultUnitSymbolNodes.Count > 0)
                                                {
                                                    var defaultValueDictionary = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                                                    var valueLimitsDictionary = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();
                                                    foreach (var defaultUnitSymbolNode in defaultUnitSymbolNodes)
                                                    {
                                                        // A unit is found when its default-language symbol
                                                        // equals the node's Value, so the node's Value must
                                                        // be a unit symbol text in this path.
                                                        var unitDefinition =
                                                            physicalQuantityDefinition.UnitDefinitions
                                                                .FirstOrDefault(x =>
                                                                    Equals(x.Symbol.DefaultValue, defaultUnitSymbolNode.Value));
                                                        // A childless unit node, foreign child keys or an
                                                        // unknown symbol skip only that unit node. The
                                                        // parameter itself is kept.
                                                        if (defaultUnitSymbolNode.AssociationNode1 is null || !defaultUnitSymbolNode.AssociationNode1.Any())
                                                        {
                                                            continue;
                                                        }
                                                        if (defaultUnitSymbolNode.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) ||
                                                            unitDefinition is null)
                                                        {
                                                            continue;
                                                        }

                                                        // Each value node is read separately, so a unit node
                                                        // may give only some of DefaultValue, MinimumValue
                                                        // and MaximumValue.
                                                        var defaultValueText = defaultUnitSymbolNode.AssociationNode1
                                                            .SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                                        object unitAssociationDefaultValue = defaultValue;
                                                        var unitAssociationDefaultCleanString = DeviceXmlInterpreterXSD0_13.StringCleanup(defaultValueText);
                                                        var minValue = defaultUnitSymbolNode.AssociationNode1
                                                            .SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                                        object unitAssociationMin = minimumValue;
                                                        var unitAssociationMinCleanString = DeviceXmlInterpreterXSD0_13.StringCleanup(minValue);
                                                        var maxValue = defaultUnitSymbolNode.AssociationNode1
                                                            .SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                                        object unitAssociationMax = maximumValue;
                                                        var unitAssociationMaxCleanString = DeviceXmlInterpreterXSD0_13.StringCleanup(maxValue);
                                                        unitAssociationMin = DeviceXmlInterpreterXSD0_13.ParseValue(dataType, unitAssociationMinCleanString, unitAssociationMin);
                                                        unitAssociationMax = DeviceXmlInterpreterXSD0_13.ParseValue(dataType, unitAssociationMaxCleanString, unitAssociationMax);
                                                        unitAssociationDefaultValue = DeviceXmlInterpreterXSD0_13.ParseValue(dataType, unitAssociationDefaultCleanString, unitAssociationDefaultValue);
                                                        // Dictionary.Add throws ArgumentException if two
                                                        // DefaultUnitSymbol nodes resolve to the same unit
                                                        // definition.
                                                        defaultValueDictionary.Add(unitDefinition, new DefaultValueDefinitionAttribute(dataType.Type, DeviceXmlInterpreterXSD0_13.ParseValue(dataType, unitAssociationDefaultCleanString, unitAssociationDefaultValue)));
                                                        valueLimitsDictionary.Add(unitDefinition, new ScalarValueLimitsDefinitionAttribute(dataType.Type, DeviceXmlInterpreterXSD0_13.ParseValue(dataType, unitAssociationMinCleanString, unitAssociationMin), DeviceXmlInterpreterXSD0_13.ParseValue(dataType, unitAssociationMaxCleanString, unitAssociationMax)));
                                                    }

                                                    parameterAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(dataType.Type,
                                                        defaultValueDictionary));
                                                    parameterAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataType.Type,
                                                        valueLimitsDictionary));
                                                }
                                            }

                                            // A default referenced parameter is read from four
                                            // separate children and all four must parse.
                                            var defaultAxis = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterAxis)?.Value;
                                            var defaultDataId = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterDataId)?.Value;
                                            var defaultInstanceNumber = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterInstanceNumber)?.Value;
                                            var defaultArrayIndex = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterArrayIndex)?.Value;
                                            // Axis, instance number and array index must fit
                                            // ushort and the data id must fit uint. An axis of
                                            // "70000" exceeds 65535 and fails, so the attribute is
                                            // silently left out.
                                            if (ushort.TryParse(defaultAxis, out var defaultAxisId) &&
                                                uint.TryParse(defaultDataId, out var packetNumber) &&
                                                ushort.TryParse(defaultInstanceNumber, out var defaultInstanceNumberValue) &&
                                                ushort.TryParse(defaultArrayIndex, out var defaultArrayIndexValue))
                                            {
                                                // The address is built for the selected data type,
                                                // so a DataTypeName override also affects the
                                                // referenced address.
                                                parameterAttributes.Add(new ReferencedParameterDefaultValueDefinitionAttribute(
                                                        DeviceXmlInterpreter.CreateParameterAddress(dataType, defaultAxisId, packetNumber,
                                                            defaultInstanceNumberValue, defaultArrayIndexValue)));
                                            }

                                            var minimumParameterAxis = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterAxis)?.Value;
                                            var minimumParameterDataId = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterDataId)?.Value;
                                            var minimumParameterInstanceNumber = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterInstanceNumber)?.Value;
                                            var minimumParameterArrayIndex = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterArrayIndex)?.Value;
                                            IParameterAddress minimumParameterAddress = null;
                                            // Same four-part parse for the minimum reference. Any
                                            // failing part leaves minimumParameterAddress null
                                            // without dropping the parameter.
                                            if (ushort.TryParse(minimumParameterAxis, out var minAxisId) &&
                                                uint.TryParse(minimumParameterDataId, out var minDataId) &&
                                                ushort.TryParse(minimumParameterInstanceNumber, out var minInstanceNumber) &&
                                                ushort.TryParse(minimumParameterArrayIndex, out var minArrayIndex))
                                            {
                                                minimumParameterAddress = DeviceXmlInterpreter.CreateParameterAddress(dataType, minAxisId, minDataId,
                                                    minInstanceNumber, minArrayIndex);
                                            }

                                            var maximumParameterAxis = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterAxis)?.Value;
                                            var maximumParameterDataId = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterDataId)?.Value;
                                            var maximumParameterInstanceNumber = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterInstanceNumber)?.Value;
                                            var maximumParameterArrayIndex = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterArrayIndex)?.Value;
                                            IParameterAddress maximumParameterAddress = null;
                                            if (ushort.TryParse(maximumParameterAxis, out var maxAxisId) &&
                                                uint.TryParse(maximumParameterDataId , out var maxDataId) &&
                                                ushort.TryParse(maximumParameterInstanceNumber, out var maxInstanceNumber) &&
                                                ushort.TryParse(maximumParameterArrayIndex, out var maxArrayIndex))
                                            {
                                                maximumParameterAddress = DeviceXmlInterpreter.CreateParameterAddress(dataType, maxAxisId, maxDataId,
                                                    maxInstanceNumber, maxArrayIndex);
                                            }

                                            // One attribute holds both references. The other side
                                            // stays null when only a minimum or only a maximum
                                            // parsed.
                                            if (minimumParameterAddress != null || maximumParameterAddress != null)
                                            {
                                                parameterAttributes.Add(new ReferencedParameterValueLimitsDefinitionAttribute(minimumParameterAddress, maximumParameterAddress));
                                            }

                                            var minimumValueFlag = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMinimumValue)?.Value;
                                            var maximumValueFlag = addressSelector.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMaximumValue)?.Value;
                                            // The attribute appears once either flag child exists.
                                            // A flag child that is missing or not "true", compared
                                            // case-insensitively, counts as false, so only
                                            // "RefusePluginMinimumValue" = "True" gives (true,
                                            // false).
                                            if (minimumValueFlag != null || maximumValueFlag != null)
                                            {
                                                var minValFlag = minimumValueFlag != null && minimumValueFlag.ToLower() == true.ToString().ToLower();
                                                var maxValFlag = maximumValueFlag != null && maximumValueFlag.ToLower() == true.ToString().ToLower();
                                                parameterAttributes.Add(new RefusePluginExtremaFlagsDefinitionAttribute(minValFlag, maxValFlag));
                                            }

                                            StringBuilder nameLocalizedStringBuilder = null;
                                            // A builder is only created while the name is still
                                            // the null sentinel, meaning no fallback name was
                                            // taken from the definition. Its starting text is the
                                            // Name child's value.
                                            if (parameterName == (LocalizedString)(string)null)
                                            {
                                                nameLocalizedStringBuilder = new StringBuilder(nameValue);
                                            }

                                            StringBuilder descriptionLocalizedStringBuilder = null;
                                            if (parameterDescription == (LocalizedString)(string)null)
                                            {
                                                descriptionLocalizedStringBuilder = new StringBuilder(descriptionValue);
                                            }

                                            // Same per-language lookup as for selectors. The
                                            // null-conditional appends ignore translations for a
                                            // name or description that came from the parameter
                                            // definition.
                                            foreach (var translations in translationLookup ?? Enumerable.Empty<IGrouping<string, IEnumerable<AssociationDefinitionTranslationItem>>>())
                                            {
                                                var assocDefList = translations.FirstOrDefault();
                                                // nameId and descriptionId hold values here because
                                                // of the earlier zero defaults, so a missing Name
                                                // child still searches for the ".0" suffix.
                                                var nameTranslation = assocDefList?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                                var descriptionTranslation = assocDefList?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;
                                                nameLocalizedStringBuilder?.AppendTranslationToBuilder(translations.Key, nameTranslation);
                                                descriptionLocalizedStringBuilder?.AppendTranslationToBuilder(translations.Key, descriptionTranslation);
                                            }

                                            if (nameLocalizedStringBuilder != null)
                                            {
                                                parameterName = nameLocalizedStringBuilder.ToString();
                                            }

                                            if (descriptionLocalizedStringBuilder != null)
                                            {
                                                parameterDescription = descriptionLocalizedStringBuilder.ToString();
                                            }
                                            // The parameter's address is built from the
                                            // OptionalParameter node's Id. The name and
                                            // description ids fall back to 0 here, in line with
                                            // the earlier defaults.
                                            associationParameterDefinitionList.Add(new AssociationParameterDefinition(new EngpXmlAssociationParameterAddress(addressSelector.Id),
                                                parameterDefinitionId,
                                                dataType,
                                                parameterName,
                                                nameId ?? 0,
                                                parameterDescription,
                                                descriptionId ?? 0,
                                                parameterAttributes));
                                        }
                                    }
                                }
                            }
                        }
                        // A record set survives even with empty parameter and selector lists. Only
                        // a foreign key inside a selector or a parameter removes it.
                        if (!skipRecordNode)
                        {
                            recordSetDefinitionList.Add(new RecordSetDefinition(recordSetNode.Id, dataTypeDefinition, enumEntry, associationParameterDefinitionList, addressSelectorList));
                        }
                    }
                }
            }
            // The association Id is carried over, and the record sets keep the order of the Value
            // children that survived.
            return new RecordSetsDefinition(association.Id, recordSetDefinitionList);
        }

    }
}
