using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent.Associations
{
	/// <summary>
    /// Description interpreter for Engp XML RecordSets.
    /// </summary>
    internal class RecordSetsDescriptionInterpreterCurrent : RecordSetsDescriptionInterpreterBase
    {
        #region Private fields

        /// <summary>
        /// The optional parameter content node keys.
        /// </summary>
        private static readonly IEnumerable<string> OptionalParameterContentNodeKeys = new[]
        {
            "Visible", "Name", "DataTypeName", "Description", "PhysicalQuantitySymbol", "ParameterAddressSelector",
            "DefaultUnitSymbol", "DefaultParameterAxis", "DefaultParameterDataId", "DefaultParameterInstanceNumber",
            "DefaultParameterArrayIndex", "MinimumParameterAxis", "MinimumParameterDataId", "MinimumParameterInstanceNumber",
            "MinimumParameterArrayIndex", "MaximumParameterAxis", "MaximumParameterDataId", "MaximumParameterInstanceNumber",
            "MaximumParameterArrayIndex", "RefusePluginMinimumValue", "RefusePluginMaximumValue",
        };

        /// <summary>
        /// The parameter address selector content node keys.
        /// </summary>
        private static readonly IEnumerable<string> ParameterAddressSelectorContentNodeKeys = new[]
        {
            "AxisId", "Id", "Indexer", "ListIndexer", "Name", "Description",
        };

        /// <summary>
        /// The default unit symbol content node keys.
        /// </summary>
        private static readonly IEnumerable<string> DefaultUnitSymbolContentNodeKeys = new[]
        {
            "DefaultValue", "MinimumValue", "MaximumValue",
        };

        /// <summary>
        /// The record set node keys.
        /// </summary>
        private static readonly IEnumerable<string> RecordSetNodeKeys = new[]
        {
            "MethodDefinitionId", "OptionalParameter", "ParameterAddressSelector",
        };

        /// <summary>
        /// The root content node keys.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[]
        {
            "DataTypeName", "Value",
        };

        #endregion

        #region Public methods

        /// <summary>
        /// Creates the association.
        /// </summary>
        /// <param name="association">The association.</param>
        /// <param name="translationCsvInterpreters">The translation CSV interpreters.</param>
        /// <param name="engpXmlInterpretedObjectProvider">The engp XML interpreted object provider.</param>
        /// <returns>
        /// The created association.
        /// </returns>
        public static Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.AssociationDefinition CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // Nothing is built when the association or its node array is null, or when its name
            // differs from the AssociationName constant.
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                // Returning null means no definition is produced for this input.
                return null;
            }

            // Root children are checked against the whitelist before anything else is read. A
            // single key other than DataTypeName or Value rejects the whole association, not just
            // that child.
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault yields null when there is no DataTypeName child and throws when
            // there are two, so exactly one such child is expected.
            var dataTypeName = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            // Record set labels must come from an enum type. A data type that is unknown, or of
            // any other kind, ends interpretation.
            if (!(engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) is IEnumDataTypeDefinition enumDataTypeDefinition))
            {
                return null;
            }

            // Record sets are collected in document order. The list may stay empty and is still
            // returned inside the result.
            var recordSetDefinitions = new List<RecordSetDefinition>();
            // Each root child keyed Value describes one record set; its Id becomes the record set
            // id.
            foreach (var recordSetNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // A record set that has children may use only MethodDefinitionId,
                // OptionalParameter and ParameterAddressSelector keys.
                if (recordSetNode?.AssociationNode1?.Length > 0)
                {
                    if (recordSetNode.AssociationNode1.Any(x => !RecordSetNodeKeys.Contains(x.Key)))
                    {
                        // An invalid record set is skipped on its own, and the remaining Value
                        // children are still processed.
                        continue;
                    }
                }

                // The enum entry is matched by comparing its default-language name with the node
                // text. If nothing matches, value stays null and the record set is still created.
                var value = enumDataTypeDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == recordSetNode.Value);
                // Throws if two MethodDefinitionId children exist. Null when there are none, which
                // sends a record set with children to the parameter branch.
                var methodDefinitionId = recordSetNode.AssociationNode1?.SingleOrDefault(x => x.Key == MethodDefinitionId)?.Value;

                // Only the presence of a first child matters here. A null or empty child array, or
                // a null first element, produces a simple record set.
                var recordSetChildNode = recordSetNode.AssociationNode1?.FirstOrDefault();
                if (recordSetChildNode == null)
                {
                    // simple recordset no parameter or parameter link
                    recordSetDefinitions.Add(new RecordSetDefinition(recordSetNode.Id, enumDataTypeDefinition, value));
                }
                else if (methodDefinitionId != null)
                {
                    // Method id text that does not parse as uint, such as negative or non-numeric
                    // text, still yields a record set, with a null method definition.
                    var methodDefinition = uint.TryParse(methodDefinitionId, out var methodId)
                        ? engpXmlInterpretedObjectProvider.GetMethodDefinition(methodId)
                        : null;

                    // In this shape only the method is kept. Any OptionalParameter or
                    // ParameterAddressSelector siblings of MethodDefinitionId are not read.
                    recordSetDefinitions.Add(
                        new RecordSetDefinition(recordSetNode.Id, enumDataTypeDefinition, value, methodDefinition));
                }
                else
                {
                    // These two lists are filled from the children in document order and handed
                    // together to the record set at the end.
                    var associationParameterDefinitions = new List<AssociationParameterDefinition>();
                    var additionalParameterAddressSelectorDefinitions = new List<ParameterAddressSelectorDefinition>();
                    // Set when a selector or optional parameter has an unknown key. It suppresses
                    // the whole record set and discards anything already collected for it.
                    var isGlobalParam = false;
                    if (recordSetNode?.AssociationNode1 != null)
                    {
                        // Builds a per-language lookup of the translation entries stored under A
                        // plus the association id, for example A12 for association 12. It stays
                        // null when no interpreters are passed, and then no translation is
                        // appended anywhere below.
                        var translationCollections =
                            translationCsvInterpreters?.ToLookup(x => x.Language, y => y.AssociationTranslations[$"A{association.Id}"]);

                        // Child order matters. An optional parameter can link only to a parameter
                        // address selector that appears before it, because selectors are matched
                        // against the list built so far.
                        foreach (var childNode in recordSetNode.AssociationNode1)
                        {
                            if (Equals(childNode?.Key, ParameterAddressSelector))
                            {
                                if (childNode?.AssociationNode1 != null)
                                {
                                    // Selector children are whitelisted to AxisId, Id, Indexer,
                                    // ListIndexer, Name and Description.
                                    if (childNode.AssociationNode1.Any(x => !ParameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                                    {
                                        //only break for loop not linq
                                        isGlobalParam = true;
                                        // Leaves the foreach over the record set's children
                                        // immediately, so later children are not read and the
                                        // record set is dropped.
                                        break;
                                    }
                                }

                                // Each of these lookups throws if its key appears twice under one
                                // selector.
                                var axisId = childNode.AssociationNode1?.SingleOrDefault(x => x.Key == AxisId);
                                var id = childNode.AssociationNode1?.SingleOrDefault(x => x.Key == Id);
                                var indexer = childNode.AssociationNode1?.SingleOrDefault(x => x.Key == Indexer);
                                var listIndexer = childNode.AssociationNode1?.SingleOrDefault(x => x.Key == ListIndexer);

                                // All four address parts are required and must parse as uint. For
                                // example, an Indexer of -1 or a missing ListIndexer fails this
                                // check.
                                if (axisId == null || id == null || indexer == null || listIndexer == null
                                    || !uint.TryParse(axisId.Value, out var axisNumber)
                                    || !uint.TryParse(id.Value, out var idNumber)
                                    || !uint.TryParse(indexer.Value, out var indexerNumber)
                                    || !uint.TryParse(listIndexer.Value, out var listIndexerNumber))
                                {
                                    // Only this selector is skipped, and the loop moves on to the
                                    // next child.
                                    continue;
                                }

                                // Name and Description are optional. A missing node gives null
                                // text and id 0.
                                var name = childNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                // The node id is the number that translation identifiers must end
                                // with. With id 0, the lookup searches for identifiers ending in
                                // .0.
                                var nameId = childNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id ?? 0;
                                var description = childNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                                var descriptionId = childNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id ?? 0;

                                // StringBuilder accepts null and then starts empty, so a selector
                                // without a Name still gets a builder that translations can be
                                // appended to.
                                var nameBuilder = new StringBuilder(name);
                                var descriptionBuilder = new StringBuilder(description);

                                // With no translation interpreters, the name and description are
                                // just the node texts.
                                if (translationCollections != null)
                                {
                                    foreach (var translationCollection in translationCollections)
                                    {
                                        // Within one language group, only the first translation
                                        // collection and its first element are consulted.
                                        var translationList =
                                            translationCollection.FirstOrDefault()?.FirstOrDefault()?.TranslationList;
                                        // The match requires a dot followed by the node id. Id 7
                                        // matches an identifier ending in .7 but not one ending in
                                        // .17.
                                        var nameTranslation =
                                            translationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                        var descriptionTranslation =
                                            translationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;
                                        // The helper is called once per language with the group's
                                        // language key and whatever the lookup returned, which may
                                        // be null.
                                        LocalizedStringHelper.AppendTranslationToBuilder(nameBuilder, translationCollection.Key, nameTranslation);
                                        LocalizedStringHelper.AppendTranslationToBuilder(
                                            descriptionBuilder,
                                            translationCollection.Key,
                                            descriptionTranslation);
                                    }
                                }

                                // The selector keeps its node's Value as its key. Optional
                                // parameters later find it by comparing their
                                // ParameterAddressSelector text with this value.
                                additionalParameterAddressSelectorDefinitions.Add(
                                    new ParameterAddressSelectorDefinition(
                                        childNode.Id,
                                        childNode.Value,
                                        axisNumber,
                                        idNumber,
                                        indexerNumber,
                                        listIndexerNumber,
                                        nameBuilder.ToString(),
                                        nameId,
                                        descriptionBuilder.ToString(),
                                        descriptionId));
                            }

                            // Optional parameters become AssociationParameterDefinitions, with
                            // their extra data gathered as attributes in additionalProperties.
                            if (Equals(childNode?.Key, OptionalParameter))
                            {
                                // Attributes are added in a fixed order: union type, selector,
                                // unit defaults and limits, quantity link and unit, referenced
                                // default, referenced limits, refuse flags.
                                var additionalProperties = new List<IPropertyDefinitionAttribute>();

                                if (childNode?.AssociationNode1 != null)
                                {
                                    // Same whitelist rule as for selectors, using the optional
                                    // parameter keys. A violation drops the whole record set.
                                    if (childNode.AssociationNode1.Any(x => !OptionalParameterContentNodeKeys.Contains(x.Key)))
                                    {
                                        //only break for loop not linq
                                        isGlobalParam = true;
                                        // Stops reading the record set's children; isGlobalParam
                                        // then keeps the record set out of the result.
                                        break;
                                    }
                                }

                                // The node text is the id of the referenced parameter definition.
                                // Text that does not parse as uint skips this child without any
                                // other effect.
                                if (uint.TryParse(childNode?.Value, out var optionalParameterId))
                                {
                                    // The provider resolves the id. An unknown id gives null, and
                                    // the child is ignored.
                                    var optionalParameter = engpXmlInterpretedObjectProvider.GetParameterDefinition(optionalParameterId);

                                    if (optionalParameter != null)
                                    {
                                        // Only parameters marked Visible are kept. This check also
                                        // guarantees the child array is non-null, which the
                                        // unguarded lookups below rely on.
                                        var visible = childNode.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)?.Value;
                                        // The comparison with lowered "True" is case-insensitive,
                                        // so True and TRUE pass, while a missing node, false or 1
                                        // skip the parameter.
                                        if (visible == null || visible.ToLower() != true.ToString().ToLower())
                                        {
                                            // Moves on to the next child of the record set;
                                            // nothing is recorded for a hidden parameter.
                                            continue;
                                        }

                                        // name stays null when the node supplies its own text.
                                        // Null later means the name must be built from nameValue
                                        // plus translations.
                                        LocalizedString name = null;
                                        var nameValue = childNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                        // The Name node's id, used to find translations. A
                                        // duplicated Name key makes SingleOrDefault throw.
                                        var nameId = childNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id;

                                        // Without a Name node, the parameter definition's
                                        // localized name is reused as is, and no translations are
                                        // appended to it.
                                        if (nameValue == null)
                                        {
                                            name = optionalParameter.Name;
                                        }

                                        // A missing id becomes 0, so the translation lookup then
                                        // targets identifiers ending in .0.
                                        if (nameId == null)
                                        {
                                            nameId = 0;
                                        }

                                        var dataType = childNode.AssociationNode1.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                                        // A DataTypeName child overrides the parameter's own data
                                        // type. An unknown name skips the optional parameter.
                                        var parameterDataType = dataType != null
                                            ? engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataType)
                                            : optionalParameter.DataTypeDefinition;

                                        // A data type is required. This also drops the parameter
                                        // when there is no override and the parameter definition
                                        // itself has no data type.
                                        if (parameterDataType == null)
                                        {
                                            continue;
                                        }

                                        // For a union type, its default content type is recorded
                                        // as the globally selected type.
                                        if (parameterDataType is IUnionDataTypeDefinition unionParameter)
                                        {
                                            additionalProperties.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionParameter.DefaultContentType));
                                        }

                                        // Without a ParameterAddressSelector child this value is
                                        // null, and it then matches only a selector whose own
                                        // Value is null.
                                        var parameterAddressSelectorValue =
                                            childNode.AssociationNode1.SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;
                                        // Searches only selectors collected earlier in this record
                                        // set. SingleOrDefault throws if two of them share the
                                        // value.
                                        var parameterAddressSelector = additionalParameterAddressSelectorDefinitions.SingleOrDefault(
                                            x => Equals(x.Value, parameterAddressSelectorValue));
                                        // An unmatched reference simply adds no selector
                                        // attribute.
                                        if (parameterAddressSelector != null)
                                        {
                                            additionalProperties.Add(new ParameterAddressSelectorDefinitionAttribute(parameterAddressSelector));
                                        }

                                        // Description follows the same rule as name: it is taken
                                        // from the parameter definition only when no Description
                                        // node gives text.
                                        LocalizedString description = null;
                                        var descriptionValue = childNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                                        var descriptionId = childNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id;

                                        if (descriptionValue == null)
                                        {
                                            description = optionalParameter.Description;
                                        }

                                        // As with the name id, a missing description id becomes 0
                                        // for the translation lookup.
                                        if (descriptionId == null)
                                        {
                                            descriptionId = 0;
                                        }

                                        // A PhysicalQuantitySymbol child overrides the quantity
                                        // and is resolved through the provider.
                                        var physicalQuantitySymbol =
                                            childNode.AssociationNode1.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;
                                        // Without a symbol, the parameter's own
                                        // PhysicalQuantityDefinitionLinkAttribute supplies the
                                        // quantity. More than one such attribute makes
                                        // SingleOrDefault throw.
                                        var physicalQuantityDefinition = physicalQuantitySymbol == null
                                            ? optionalParameter.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>()
                                                ?.SingleOrDefault()?.PhysicalQuantityDefinition
                                            : engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(physicalQuantitySymbol);

                                        // Every DefaultUnitSymbol child is collected. Their count,
                                        // together with whether a quantity exists, decides which
                                        // branch below applies.
                                        var defaultUnitSymbolNodes = childNode.AssociationNode1.Where(x => x.Key == DefaultUnitSymbol).ToList();

                                        // The type-wide minimum, maximum and default are passed to
                                        // ParseValue together with the matching node texts.
                                        var minimumTypeValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(parameterDataType);
                                        var maximumTypeValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(parameterDataType);
                                        var defaultTypeValue = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(parameterDataType);

                                        // Unitless case: exactly one DefaultUnitSymbol node and no
                                        // physical quantity. Two or more such nodes without a
                                        // quantity add no default or limit attributes at all.
                                        if (defaultUnitSymbolNodes.Count == 1 && physicalQuantityDefinition is null)
                                        {
                                            var defaultUnitSymbolNode = defaultUnitSymbolNodes.First();
                                            // A childless DefaultUnitSymbol node skips the entire
                                            // optional parameter, not just its default values.
                                            if (defaultUnitSymbolNode.AssociationNode1 == null || !defaultUnitSymbolNode.AssociationNode1.Any())
                                            {
                                                continue;
                                            }

                                            // The node may use only DefaultValue, MinimumValue and
                                            // MaximumValue keys and must carry no unit text,
                                            // because there is no quantity to resolve a unit
                                            // against.
                                            if (defaultUnitSymbolNode.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key))
                                                || !string.IsNullOrWhiteSpace(defaultUnitSymbolNode.Value))
                                            {
                                                // Either violation skips the whole optional
                                                // parameter.
                                                continue;
                                            }

                                            // Each text passes through StringCleanup before
                                            // parsing. A missing node gives null text.
                                            var defaultValue = DeviceXmlInterpreterCurrent.StringCleanup(
                                                defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value);
                                            var minimumValue = DeviceXmlInterpreterCurrent.StringCleanup(
                                                defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value);
                                            var maximumValue = DeviceXmlInterpreterCurrent.StringCleanup(
                                                defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value);

                                            // The default value and the limits are added as a
                                            // pair, both typed by the data type's Type.
                                            additionalProperties.Add(
                                                new DefaultValueDefinitionAttribute(
                                                    parameterDataType.Type,
                                                    DeviceXmlInterpreterCurrent.ParseValue(parameterDataType, defaultValue, defaultTypeValue)));
                                            additionalProperties.Add(
                                                new ScalarValueLimitsDefinitionAttribute(
                                                    parameterDataType.Type,
                                                    DeviceXmlInterpreterCurrent.ParseValue(parameterDataType, minimumValue, minimumTypeValue),
                                                    DeviceXmlInterpreterCurrent.ParseValue(parameterDataType, maximumValue, maximumTypeValue)));
                                        }

                                        // Quantity case: the link and a selected unit are added
                                        // whenever a quantity exists, whether or not unit values
                                        // are given.
                                        if (!(physicalQuantityDefinition is null))
                                        {
                                            additionalProperties.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));

                                            // The quantity's first unit becomes the selected unit,
                                            // with a null converter. A quantity without units
                                            // yields a null unit here.
                                            additionalProperties.Add(
                                                new GlobalSelectedUnitDefinitionAttribute(
                                                    physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(),
                                                    (IUnitConverter)null));

                                            // Per-unit values are kept in dictionaries keyed by
                                            // unit definition.
                                            if (defaultUnitSymbolNodes.Count > 0)
                                            {
                                                var defaultValueDictionary = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                                                var scalarValueDictionary = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();
                                                foreach (var defaultUnitSymbolNode in defaultUnitSymbolNodes)
                                                {
                                                    // The node text is a unit symbol, compared with each
                                                    // unit's default-language symbol. An unknown symbol
                                                    // leaves unitDefinition null, and the node adds
                                                    // nothing.
                                                    var unitDefinition = physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(
                                                        x => Equals(x.Symbol.DefaultValue, defaultUnitSymbolNode.Value));
                                                    // A node without children adds no entry and is
                                                    // passed over silently.
                                                    if (defaultUnitSymbolNode.AssociationNode1 != null && defaultUnitSymbolNode.AssociationNode1.Any())
                                                    {
                                                        // Here an unknown key skips only this node. In the
                                                        // unitless branch the same problem skips the whole
                                                        // parameter.
                                                        if (defaultUnitSymbolNode.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)))
                                                        {
                                                            continue;
                                                        }

                                                        var defaultValueNode =
                                                            defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                                        var minimumValueNode =
                                                            defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                                        var maximumValueNode =
                                                            defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;

                                                        if (unitDefinition != null)
                                                        {
                                                            var defaultValue = DeviceXmlInterpreterCurrent.StringCleanup(defaultValueNode);
                                                            var minimumValue = DeviceXmlInterpreterCurrent.StringCleanup(minimumValueNode);
                                                            var maximumValue = DeviceXmlInterpreterCurrent.StringCleanup(maximumValueNode);

                                                            // Each text is parsed first with the type-wide value
                                                            // as the second argument. That result is then the
                                                            // second argument when the same text is parsed again
                                                            // below.
                                                            var minimumParsedValue = DeviceXmlInterpreterCurrent.ParseValue(
                                                                parameterDataType,
                                                                minimumValue,
                                                                minimumTypeValue);
                                                            var maximumParsedValue = DeviceXmlInterpreterCurrent.ParseValue(
                                                                parameterDataType,
                                                                maximumValue,
                                                                maximumTypeValue);
                                                            var defaultParsedValue = DeviceXmlInterpreterCurrent.ParseValue(
                                                                parameterDataType,
                                                                defaultValue,
                                                                defaultTypeValue);

                                                            // Dictionary.Add throws when two DefaultUnitSymbol
                                                            // nodes name the same unit.
                                                            defaultValueDictionary.Add(
                                                                unitDefinition,
                                                                new DefaultValueDefinitionAttribute(
                                                                    parameterDataType.Type,
                                                                    DeviceXmlInterpreterCurrent.ParseValue(parameterDataType, defaultValue, defaultParsedValue)));
                                                            scalarValueDictionary.Add(
                                                                unitDefinition,
                                                                new ScalarValueLimitsDefinitionAttribute(
                                                                    parameterDataType.Type,
                                                                    DeviceXmlInterpreterCurrent.ParseValue(parameterDataType, minimumValue, minimumParsedValue),
                                                                    DeviceXmlInterpreterCurrent.ParseValue(parameterDataType, maximumValue, maximumParsedValue)));
                                                        }
                                                    }
                                                }

                                                // Both per-unit attributes are added even when every
                                                // node was skipped and the dictionaries are empty.
                                                additionalProperties.Add(new ScalarQuantityDefaultValueDefinitionAttribute(parameterDataType.Type, defaultValueDictionary));
                                                additionalProperties.Add(new ScalarQuantityValueLimitsDefinitionAttribute(parameterDataType.Type, scalarValueDictionary));
                                            }
                                        }

                                        // Referenced default: all four parts must be present and
                                        // parse.
                                        var defaultParameterAxis = childNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterAxis)?.Value;
                                        var defaultParameterDataId = childNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterDataId)?.Value;
                                        var defaultParameterInstanceNumber =
                                            childNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterInstanceNumber)?.Value;
                                        var defaultParameterArrayIndex =
                                            childNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterArrayIndex)?.Value;
                                        // Axis, instance number and array index must fit in
                                        // ushort, and the data id in uint. For example, axis text
                                        // 70000 exceeds 65535, and no attribute is added.
                                        if (ushort.TryParse(defaultParameterAxis, out var defaultAxisId) &&
                                            uint.TryParse(defaultParameterDataId, out var defaultParameterDataIdValue) &&
                                            ushort.TryParse(defaultParameterInstanceNumber, out var defaultParameterInstanceNumberValue) &&
                                            ushort.TryParse(defaultParameterArrayIndex, out var defaultParameterArrayIndexValue))
                                        {
                                            // The address is built by
                                            // DeviceXmlInterpreter.CreateParameterAddress using
                                            // the resolved parameter data type.
                                            additionalProperties.Add(
                                                new ReferencedParameterDefaultValueDefinitionAttribute(
                                                    DeviceXmlInterpreter.CreateParameterAddress(
                                                        parameterDataType,
                                                        defaultAxisId,
                                                        defaultParameterDataIdValue,
                                                        defaultParameterInstanceNumberValue,
                                                        defaultParameterArrayIndexValue)));
                                        }

                                        var minimumParameterAxis = childNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterAxis)?.Value;
                                        var minimumParameterDataId =
                                            childNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterDataId)?.Value;
                                        var minimumParameterInstanceNumber =
                                            childNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterInstanceNumber)?.Value;
                                        var minimumParameterArrayIndex =
                                            childNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterArrayIndex)?.Value;

                                        // The minimum address follows the same four-part rule,
                                        // independent of the default and maximum.
                                        IParameterAddress minimumParameterAddress = null;
                                        if (ushort.TryParse(minimumParameterAxis, out var minimumAxis) &&
                                            uint.TryParse(minimumParameterDataId, out var minimumParameterDataIdValue) &&
                                            ushort.TryParse(minimumParameterInstanceNumber, out var minimumInstanceNumber) &&
                                            ushort.TryParse(minimumParameterArrayIndex, out var minimumParameterArrayIndexValue))
                                        {
                                            minimumParameterAddress = DeviceXmlInterpreter.CreateParameterAddress(
                                                parameterDataType,
                                                minimumAxis,
                                                minimumParameterDataIdValue,
                                                minimumInstanceNumber,
                                                minimumParameterArrayIndexValue);
                                        }

                                        var maximumParameterAxis = childNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterAxis)?.Value;
                                        var maximumParameterDataId =
                                            childNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterDataId)?.Value;
                                        var maximumParameterInstanceNumber =
                                            childNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterInstanceNumber)?.Value;
                                        var maximumParameterArrayIndex =
                                            childNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterArrayIndex)?.Value;

                                        // The maximum address is parsed the same way,
                                        // independently of the minimum.
                                        IParameterAddress maximumParameterAddress = null;
                                        if (ushort.TryParse(maximumParameterAxis, out var maximumAxis) &&
                                            uint.TryParse(maximumParameterDataId, out var maximumParameterDataIdValue) &&
                                            ushort.TryParse(maximumParameterInstanceNumber, out var maximumInstanceNumber) &&
                                            ushort.TryParse(maximumParameterArrayIndex, out var maximumParameterArrayIndexValue))
                                        {
                                            maximumParameterAddress = DeviceXmlInterpreter.CreateParameterAddress(
                                                parameterDataType,
                                                maximumAxis,
                                                maximumParameterDataIdValue,
                                                maximumInstanceNumber,
                                                maximumParameterArrayIndexValue);
                                        }

                                        // The limits attribute is added when at least one side
                                        // parsed; the other side stays null.
                                        if (!(minimumParameterAddress == null && maximumParameterAddress == null))
                                        {
                                            additionalProperties.Add(
                                                new ReferencedParameterValueLimitsDefinitionAttribute(
                                                    minimumParameterAddress,
                                                    maximumParameterAddress));
                                        }

                                        var refusePluginMinimumValue =
                                            childNode.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMinimumValue)?.Value;
                                        var refusePluginMaximumValue =
                                            childNode.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMaximumValue)?.Value;

                                        // The flags attribute is added when either node exists,
                                        // even if both flags turn out false.
                                        if (refusePluginMinimumValue != null || refusePluginMaximumValue != null)
                                        {
                                            // A flag is true only for a case-insensitive true. A
                                            // present node reading false or yes gives false.
                                            var minimumEnabled = refusePluginMinimumValue != null
                                                                   && refusePluginMinimumValue.ToLower() == true.ToString().ToLower();
                                            var maximumEnabled = refusePluginMaximumValue != null
                                                                   && refusePluginMaximumValue.ToLower() == true.ToString().ToLower();
                                            additionalProperties.Add(new RefusePluginExtremaFlagsDefinitionAttribute(minimumEnabled, maximumEnabled));
                                        }

                                        // Builders exist only for a name or description not taken
                                        // from the parameter definition, and they start from the
                                        // node text.
                                        var nameTranslationBuilder = default(StringBuilder);
                                        if (name == null)
                                        {
                                            nameTranslationBuilder = new StringBuilder(nameValue);
                                        }

                                        var descriptionTranslationBuilder = default(StringBuilder);
                                        if (description == null)
                                        {
                                            descriptionTranslationBuilder = new StringBuilder(descriptionValue);
                                        }

                                        // Uses the same per-language lookup as for selectors, with
                                        // the ids resolved above, and appends only to the builders
                                        // that exist.
                                        if (translationCollections != null)
                                        {
                                            foreach (var translationCollection in translationCollections)
                                            {
                                                // As above, only the first collection and its first
                                                // element are searched in each language group.
                                                var translationList =
                                                    translationCollection.FirstOrDefault()?.FirstOrDefault()?.TranslationList;
                                                var nameTranslation =
                                                    translationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                                var descriptionTranslation =
                                                    translationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;

                                                if (nameTranslationBuilder != null)
                                                {
                                                    LocalizedStringHelper.AppendTranslationToBuilder(
                                                        nameTranslationBuilder,
                                                        translationCollection.Key,
                                                        nameTranslation);
                                                }

                                                if (descriptionTranslationBuilder != null)
                                                {
                                                    LocalizedStringHelper.AppendTranslationToBuilder(
                                                        descriptionTranslationBuilder,
                                                        translationCollection.Key,
                                                        descriptionTranslation);
                                                }
                                            }
                                        }

                                        // The built text replaces the null name through the
                                        // string-to-LocalizedString assignment. A name reused from
                                        // the parameter definition is left unchanged.
                                        if (nameTranslationBuilder != null)
                                        {
                                            name = nameTranslationBuilder.ToString();
                                        }

                                        // Description is finished the same way as the name.
                                        if (descriptionTranslationBuilder != null)
                                        {
                                            description = descriptionTranslationBuilder.ToString();
                                        }

                                        // The parameter address wraps the child node's own id. The
                                        // referenced parameter id, the resolved data type, the
                                        // texts with their ids and the collected attributes
                                        // complete the definition.
                                        associationParameterDefinitions.Add(
                                            new AssociationParameterDefinition(
                                                new EngpXmlAssociationParameterAddress(childNode.Id),
                                                optionalParameterId,
                                                parameterDataType,
                                                name,
                                                nameId ?? 0,
                                                description,
                                                descriptionId ?? 0,
                                                additionalProperties));
                                    }
                                }
                            }
                        }
                    }

                    // A record set flagged by an unknown key is left out entirely, including any
                    // parameters and selectors gathered before the break.
                    if (!isGlobalParam)
                    {
                        // Parameters and selectors travel together. An empty parameter list still
                        // creates a record set.
                        recordSetDefinitions.Add(
                            new RecordSetDefinition(
                                recordSetNode.Id,
                                enumDataTypeDefinition,
                                value,
                                associationParameterDefinitions,
                                additionalParameterAddressSelectorDefinitions));
                    }
                }
            }

            // The result carries the association id and may hold no record sets, for example when
            // every Value child was skipped.
            return new RecordSetsDefinition(association.Id, recordSetDefinitions);
        }

        #endregion
    }
}
