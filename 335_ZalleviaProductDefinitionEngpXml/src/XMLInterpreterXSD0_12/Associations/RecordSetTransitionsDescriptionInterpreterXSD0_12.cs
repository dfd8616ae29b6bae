/*
 * Turns one parsed association node tree into a RecordSetTransitionsDefinition, or returns null
 * when the root is not this association, has unexpected child keys, or names a data type that is
 * not an enum. Each Value child of the root becomes one RecordSetTransitionDefinition. Its id is
 * the enum entry whose default name equals the node's text. Its children are read in document
 * order: ParameterAddressSelector nodes are parsed into selector definitions and collected first,
 * and OptionalParameter nodes are turned into association parameters. An optional parameter can
 * link to a selector that appears earlier in the same transition, so the order of children
 * matters. Names and descriptions of both are extended per language from the translation CSV
 * results found under the association's "A" plus id key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12.Associations
{
    /// <summary>
    /// Interpreter for describing record set transition from xml.
    /// Is able to interpret record set transition xml-node.
    /// </summary>
    internal class RecordSetTransitionsDescriptionInterpreterXSD0_12 : RecordSetTransitionsDescriptionInterpreterBase
    {
        /// <summary>
        /// An optional parameter whose id equals this value is never added to the transition's
        /// parameter list. Only its Visible flag is read, and that flag becomes the transition's
        /// refuse flag. If several such nodes appear, the last one read wins.
        /// </summary>
        private const uint RecordSetIndexParameterId = 1834;

        /// <summary>
        /// Child keys an OptionalParameter node may carry. One key outside this list sets the
        /// transition's refuse flag and stops reading that transition's children. The whole
        /// transition is then left out of the result, not just this one parameter.
        /// </summary>
        private static readonly IEnumerable<string> OptionalParameterContentNodeKeys =
            new[]
            {
                "Visible", "Name", "DataTypeName", "Description", "PhysicalQuantitySymbol", "ParameterAddressSelector",
                "DefaultUnitSymbol", "DefaultParameterAxis", "DefaultParameterDataId", "DefaultParameterInstanceNumber",
                "DefaultParameterArrayIndex", "MinimumParameterAxis", "MinimumParameterDataId",
                "MinimumParameterInstanceNumber", "MinimumParameterArrayIndex", "MaximumParameterAxis",
                "MaximumParameterDataId", "MaximumParameterInstanceNumber", "MaximumParameterArrayIndex",
                "RefusePluginMinimumValue", "RefusePluginMaximumValue"
            };

        /// <summary>
        /// Child keys a ParameterAddressSelector node may carry. Any other key drops the enclosing
        /// transition, in the same way as for an optional parameter.
        /// </summary>
        private static readonly IEnumerable<string> ParameterAddressSelectorContentNodeKeys =
            new[] { "AxisId", "Id", "Indexer", "ListIndexer", "Name", "Description" };

        /// <summary>
        /// Child keys a DefaultUnitSymbol node may carry. A mismatch here never drops the
        /// transition. In the unit-less case it skips the whole optional parameter; when a physical
        /// quantity is known it skips only that one unit node.
        /// </summary>
        private static readonly IEnumerable<string> DefaultUnitSymbolContentNodeKeys =
            new[] { "DefaultValue", "MinimumValue", "MaximumValue" };

        /// <summary>
        /// Child keys a Value (transition) node may carry. A transition with any other child key is
        /// skipped before any of its children are read. The check runs only when the node has at
        /// least one child, so a Value node without children passes.
        /// </summary>
        private static readonly IEnumerable<string> RecordSetTransitionNodeKeys =
            new[] { "OptionalParameter", "ParameterAddressSelector" };

        /// <summary>
        /// Child keys allowed directly under the association root. One unexpected key makes
        /// CreateAssociation return null for the whole association.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys =
            new[] { "DataTypeName", "Value" };

        /// <summary>
        /// Creates the record associations definition
        /// </summary>
        /// <param name="association">The association node to pack from</param>
        /// <param name="translationCsvInterpreters">The translation CSV interpreter.</param>
        /// <param name="engpXmlInterpretedObjectProvider">The XML interpreted object provider.</param>
        /// <returns>the interpreted record set transitions definition or null</returns>
        public static Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.AssociationDefinition CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // Only nodes whose name equals AssociationName are handled. A null association, a null
            // node tree or a different name yields null rather than an empty definition.
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            // The root is checked before anything else is read, so an unknown root key rejects
            // even transitions that would be valid on their own.
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault gives null when there is no DataTypeName child, and throws
            // InvalidOperationException when there are two. The null case is passed on to
            // GetDataTypeDefinition unchanged.
            var dataTypeName = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;

            // Transition ids are taken from enum entries, so the named type must resolve to an
            // IEnumDataTypeDefinition. Any other result ends the method with null.
            if (!(engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) is Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.IEnumDataTypeDefinition enumDataTypeDefinition))
            {
                return null;
            }

            // Collects one definition per accepted Value node. The list is returned even when it
            // stays empty.
            var recordSetTransitions =
                new List<RecordSetTransitionDefinition>();

            // Every root child with the Value key is one transition. The null-conditional on x
            // tolerates null entries in the root array.
            foreach (var recordSetTransitionNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                if (recordSetTransitionNode?.AssociationNode1?.Length > 0)
                {
                    if (recordSetTransitionNode.AssociationNode1.Any(x => !RecordSetTransitionNodeKeys.Contains(x.Key)))
                    {
                        continue;
                    }
                }

                // Stays false unless a child with RecordSetIndexParameterId is marked visible. It
                // is passed into the transition definition and does not remove the transition.
                var refuseTransition = false;
                // Matches the node text against each enum entry's default name. If nothing
                // matches, or EnumEntries is null, the id stays null and the transition is still
                // added with a null id.
                var recordSetTransitionId =
                    enumDataTypeDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == recordSetTransitionNode.Value);
                // Filled only by visible OptionalParameter children that pass all checks below.
                var optionalParameters =
                    new List<PropertyDefinitions.AssociationParameterDefinition.AssociationParameterDefinition>();
                // Filled while this transition's children are walked. An optional parameter can
                // therefore only find selectors that appear before it in the document.
                var parameterAddressSelectors = new List<ParameterAddressSelectorDefinition>();

                // Set when a selector or optional parameter carries an unknown child key. The
                // remaining children of the transition are then not read, and the check before the
                // Add at the end leaves the whole transition out.
                var refuseOptionalParameter = false;

                if (recordSetTransitionNode?.AssociationNode1 != null)
                {
                    // Groups the translation results by Language. Each group element is the
                    // AssociationTranslations entry stored under "A" plus the association id, for
                    // example "A12" for association id 12. The lookup is rebuilt for every
                    // transition. When translationCsvInterpreters is null it stays null, and no
                    // translations are appended.
                    var translationItems = translationCsvInterpreters
                        ?.ToLookup(
                            x => x.Language,
                            y => y.AssociationTranslations[$"A{association.Id}"]);

                    // Each child is tested against both keys in turn. Since a child has a single
                    // key, at most one of the two branches runs for it.
                    foreach (var associationNode in recordSetTransitionNode.AssociationNode1)
                    {
                        if (Equals(associationNode?.Key, ParameterAddressSelector))
                        {
                            if (associationNode?.AssociationNode1 != null)
                            {
                                // The break leaves the child loop, so later selectors and optional
                                // parameters of this transition are never read.
                                if (associationNode.AssociationNode1.Any(
                                    x => !ParameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                                {
                                    refuseOptionalParameter = true;
                                    break;
                                }
                            }

                            // Axis, id, indexer and list indexer are all required. SingleOrDefault
                            // throws if any of them appears twice.
                            var axisNode = associationNode?.AssociationNode1?.SingleOrDefault(x => x.Key == AxisId);
                            var idNode = associationNode?.AssociationNode1?.SingleOrDefault(x => x.Key == Id);
                            var indexerNode = associationNode?.AssociationNode1?.SingleOrDefault(x => x.Key == Indexer);
                            var listIndexerNode =
                                associationNode?.AssociationNode1?.SingleOrDefault(x => x.Key == ListIndexer);

                            // A selector with a missing part, or with text that is not a uint (for
                            // example "-1" or "5000000000"), is skipped silently. The other
                            // children are still processed and the transition is kept.
                            if (axisNode == null || idNode == null || indexerNode == null || listIndexerNode == null
                                || !uint.TryParse(axisNode.Value, out uint axisValue)
                                || !uint.TryParse(idNode.Value, out uint idValue)
                                || !uint.TryParse(indexerNode.Value, out uint indexerValue)
                                || !uint.TryParse(listIndexerNode.Value, out uint listIndexerValue))
                            {
                                continue;
                            }

                            // Name and description are optional. Their ids default to 0 when the
                            // node is absent, and those ids pick the translation entries below.
                            var nameValue =
                                associationNode?.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                            var nameId = associationNode?.AssociationNode1.SingleOrDefault(x => x.Key == Name)
                                             ?.Id ?? 0u;
                            var descriptionValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == Description)?.Value;
                            var descriptionId = associationNode?.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id ?? 0;

                            // A StringBuilder built from a null string starts empty, so a selector
                            // without a Name still gets a builder to append translations to.
                            var parameterNameBuilder = new StringBuilder(nameValue);
                            var parameterDescriptionBuilder = new StringBuilder(descriptionValue);
                            if (translationItems != null)
                            {
                                // For each language, the first AssociationTranslations entry is
                                // read, then its first item. The entry whose Identifier ends with
                                // "." plus the id is searched in its TranslationList. For example,
                                // nameId 7 matches "x.7" but not "x.17".
                                foreach (var cultureTranslationItems in translationItems)
                                {
                                    var translationItem = cultureTranslationItems.FirstOrDefault()?.FirstOrDefault()
                                        ?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                    var descriptionTranslationItem = cultureTranslationItems
                                        .FirstOrDefault()?.FirstOrDefault()?.TranslationList?.FirstOrDefault(x =>
                                            x.Identifier.EndsWith($".{descriptionId}"))?.Value;

                                    // The language key and the found text, which can be null when
                                    // no entry matched, are handed to AppendTranslationToBuilder
                                    // for the name and the description.
                                    parameterNameBuilder.AppendTranslationToBuilder(
                                        cultureTranslationItems.Key,
                                        translationItem);

                                    parameterDescriptionBuilder.AppendTranslationToBuilder(
                                        cultureTranslationItems.Key,
                                        descriptionTranslationItem);
                                }
                            }

                            // The selector keeps the node's own Value. That Value is the key an
                            // optional parameter's ParameterAddressSelector child is later
                            // compared against.
                            parameterAddressSelectors.Add(
                                new ParameterAddressSelectorDefinition(
                                    associationNode.Id,
                                    associationNode.Value,
                                    axisValue,
                                    idValue,
                                    indexerValue,
                                    listIndexerValue,
                                    parameterNameBuilder.ToString(),
                                    nameId,
                                    parameterDescriptionBuilder.ToString(),
                                    descriptionId));
                        }

                        if (Equals(associationNode?.Key, OptionalParameter))
                        {
                            // Gathers every extra attribute for this parameter. The list is passed
                            // to the parameter definition at the end of the branch.
                            var additionalAttributes = new List<IPropertyDefinitionAttribute>();

                            if (associationNode?.AssociationNode1 != null)
                            {
                                // Same rule as for selectors: an unknown key drops the whole
                                // transition and stops the child loop.
                                if (associationNode.AssociationNode1.Any(x =>
                                    !OptionalParameterContentNodeKeys.Contains(x.Key)))
                                {
                                    refuseOptionalParameter = true;
                                    break;
                                }
                            }

                            // The node text must parse as a uint parameter id that resolves to an
                            // IParameterDefinition. Otherwise this optional parameter is skipped
                            // and the next child is read.
                            if (!uint.TryParse(associationNode?.Value, out uint parameterId) ||
                                !(engpXmlInterpretedObjectProvider.GetParameterDefinition(parameterId) is IParameterDefinition
                                    originalParameterDefinition))
                            {
                                continue;
                            }

                            // Visible counts only when its text is "true" in any letter case. A
                            // missing node or any other text means not visible.
                            var visibilityNodeValue =
                                associationNode?.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)
                                    ?.Value;
                            var visible = visibilityNodeValue != null
                                          && visibilityNodeValue.ToLower() == bool.TrueString.ToLower();

                            // The record set index parameter is consumed here and never becomes an
                            // optional parameter. A visible one makes refuseTransition true, and a
                            // hidden one resets it to false.
                            if (parameterId == RecordSetIndexParameterId)
                            {
                                refuseTransition = visible;
                                continue;
                            }

                            // Hidden optional parameters are dropped, so every parameter in the
                            // result was marked Visible.
                            if (!visible)
                            {
                                continue;
                            }

                            // Stays null when the node supplies its own Name, and is then built
                            // from that text plus translations near the end. Without a Name node
                            // the referenced parameter's localized name is reused as it is, and no
                            // translation is appended.
                            LocalizedString parameterName = null;
                            var nameValue =
                                associationNode?.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                            var nameId = associationNode?.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id;
                            if (nameValue == null)
                            {
                                parameterName = originalParameterDefinition.Name;
                            }

                            // Defaulted to 0 so that nameId.Value in the final constructor call
                            // cannot fail.
                            if (!nameId.HasValue)
                            {
                                nameId = 0;
                            }

                            var valueTypeName = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                            // A DataTypeName on the node overrides the referenced parameter's own
                            // data type; an unknown name skips the optional parameter.
                            var valueType = valueTypeName != null
                                ? engpXmlInterpretedObjectProvider.GetDataTypeDefinition(valueTypeName)
                                : originalParameterDefinition.DataTypeDefinition;

                            // Also reached when the node has no DataTypeName and the referenced
                            // parameter itself has no data type definition.
                            if (valueType == null)
                            {
                                continue;
                            }

                            // For a union type, the union's DefaultContentType is recorded as the
                            // selected content type of this parameter.
                            if (valueType is IUnionDataTypeDefinition unionDataTypeDefinition)
                            {
                                var selectedUnionDefinition =
                                    new GlobalSelectedDataTypeDefinitionAttribute(
                                        unionDataTypeDefinition.DefaultContentType);
                                additionalAttributes.Add(selectedUnionDefinition);
                            }

                            // Links the parameter to the earlier selector whose Value equals this
                            // child's text. SingleOrDefault throws if two collected selectors
                            // share that value. When nothing matches, no selector attribute is
                            // added.
                            var parameterAddressSelectorValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;
                            var parameterAddressSelector = parameterAddressSelectors
                                .SingleOrDefault(x => Equals(x.Value, parameterAddressSelectorValue));

                            if (parameterAddressSelector != null)
                            {
                                additionalAttributes.Add(
                                    new ParameterAddressSelectorDefinitionAttribute(
                                        parameterAddressSelector));
                            }

                            // Same rule as for the name: null means "build from the node text",
                            // while a missing Description node reuses the referenced parameter's
                            // description.
                            LocalizedString parameterDescription = null;
                            var descriptionValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == Description)?.Value;
                            var descriptionId = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == Description)?.Id;
                            if (descriptionValue == null)
                            {
                                parameterDescription = originalParameterDefinition.Description;
                            }

                            // Defaulted to 0 so that descriptionId.Value in the final constructor
                            // call cannot fail.
                            if (!descriptionId.HasValue)
                            {
                                descriptionId = 0;
                            }

                            // A PhysicalQuantitySymbol node wins. Without it, the quantity linked
                            // on the referenced parameter through its single
                            // PhysicalQuantityDefinitionLinkAttribute is used, if there is one.
                            var physicalQuantitySymbol = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;

                            var physicalQuantityDefinition = physicalQuantitySymbol == null
                                ? originalParameterDefinition.AdditionalPropertyDefinitionAttributes
                                    ?.OfType<PhysicalQuantityDefinitionLinkAttribute>()
                                    .SingleOrDefault()?.PhysicalQuantityDefinition
                                : engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(
                                    physicalQuantitySymbol);

                            // Several DefaultUnitSymbol nodes are allowed, one per unit of the
                            // physical quantity. Without a quantity, exactly one node is expected.
                            var defaultUnitSymbolNodes = associationNode?.AssociationNode1
                                .Where(x => x.Key == DefaultUnitSymbol)
                                .ToList();

                            // The extreme and default values of the resolved type are computed
                            // once here. They are passed to ParseValue together with each cleaned
                            // string taken from the nodes.
                            var minimumValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(valueType);
                            var maximumValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(valueType);
                            var defaultValue = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(valueType);

                            // Unit-less case: exactly one DefaultUnitSymbol node and no physical
                            // quantity. With zero nodes, or two or more nodes and no quantity, no
                            // default or limit attribute is added.
                            if (defaultUnitSymbolNodes.Count == 1 && physicalQuantityDefinition == null)
                            {
                                var defaultValueNode = defaultUnitSymbolNodes.First();

                                // The single node must have children, all from the allowed keys,
                                // and blank text of its own. If not, continue skips this entire
                                // optional parameter, not just its defaults.
                                if (defaultValueNode.AssociationNode1 == null ||
                                    !defaultValueNode.AssociationNode1.Any() ||
                                    defaultValueNode.AssociationNode1.Any(x =>
                                        !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) ||
                                    !string.IsNullOrWhiteSpace(defaultValueNode.Value))
                                {
                                    continue;
                                }

                                // Each of DefaultValue, MinimumValue and MaximumValue is optional.
                                // A missing one yields null, which is passed through StringCleanup
                                // and ParseValue together with the type's own value.
                                var defaultValueNodeString =
                                    defaultValueNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)
                                        ?.Value;
                                var defaultValueObject = defaultValue;
                                var cleanedDefaultValue =
                                    DeviceXmlInterpreterXSD0_12.StringCleanup(defaultValueNodeString);

                                var minimumValueNodeString =
                                    defaultValueNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)
                                        ?.Value;
                                var minimumValueObject = minimumValue;
                                var cleanedMinimumValue =
                                    DeviceXmlInterpreterXSD0_12.StringCleanup(minimumValueNodeString);

                                var maximumValueNodeString =
                                    defaultValueNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)
                                        ?.Value;
                                var maximumValueObject = maximumValue;
                                var cleanedMaximumValue =
                                    DeviceXmlInterpreterXSD0_12.StringCleanup(maximumValueNodeString);

                                // One default attribute and one limits attribute, both typed by
                                // valueType.Type, describe the unit-less value.
                                additionalAttributes.Add(
                                    new DefaultValueDefinitionAttribute(
                                        valueType.Type,
                                        DeviceXmlInterpreterXSD0_12.ParseValue(valueType, cleanedDefaultValue,
                                            defaultValueObject)));
                                additionalAttributes.Add(
                                    new ScalarValueLimitsDefinitionAttribute(
                                        valueType.Type,
                                        DeviceXmlInterpreterXSD0_12.ParseValue(valueType, cleanedMinimumValue,
                                            minimumValueObject),
                                        DeviceXmlInterpreterXSD0_12.ParseValue(valueType, cleanedMaximumValue,
                                            maximumValueObject)));
                            }

                            // With a quantity, the parameter is linked to it and the quantity's
                            // first unit is preselected. That selected unit is null when the
                            // quantity has no units.
                            if (physicalQuantityDefinition != null)
                            {
                                additionalAttributes.Add(
                                    new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));
                                additionalAttributes.Add(
                                    new GlobalSelectedUnitDefinitionAttribute(
                                        physicalQuantityDefinition.UnitDefinitions.FirstOrDefault()));
                                // The per-unit attributes are added whenever any DefaultUnitSymbol
                                // node exists. They are added even if every node is skipped below,
                                // in which case the dictionaries stay empty.
                                if (defaultUnitSymbolNodes.Count > 0)
                                {
                                    var defaultQuantityValues =
                                        new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                                    var defaultValueLimits =
                                        new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();
                                    foreach (var defaultUnitSymbolNode in defaultUnitSymbolNodes)
                                    {
                                        // Matches the node text against each unit's default
                                        // symbol. A node with an unknown symbol, no children or a
                                        // foreign child key is skipped on its own, and the
                                        // parameter is kept.
                                        var unitDefinition =
                                            physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(x =>
                                                Equals(x.Symbol.DefaultValue, defaultUnitSymbolNode.Value));
                                        if (defaultUnitSymbolNode.AssociationNode1 == null ||
                                            !defaultUnitSymbolNode.AssociationNode1.Any() ||
                                            defaultUnitSymbolNode.AssociationNode1.Any(x =>
                                                !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) ||
                                            unitDefinition == null)
                                        {
                                            continue;
                                        }

                                        var defaultValueNodeString =
                                            defaultUnitSymbolNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == DefaultValue)
                                                ?.Value;
                                        // Each unit starts again from the type's default, minimum
                                        // and maximum values, so one unit's parsed values never
                                        // carry over to the next.
                                        var defaultValueObject = defaultValue;
                                        var cleanedDefaultValue =
                                            DeviceXmlInterpreterXSD0_12.StringCleanup(defaultValueNodeString);

                                        var minimumValueNodeString =
                                            defaultUnitSymbolNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == MinimumValue)
                                                ?.Value;
                                        var minimumValueObject = minimumValue;
                                        var cleanedMinimumValue =
                                            DeviceXmlInterpreterXSD0_12.StringCleanup(minimumValueNodeString);

                                        var maximumValueNodeString =
                                            defaultUnitSymbolNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == MaximumValue)
                                                ?.Value;
                                        var maximumValueObject = maximumValue;
                                        var cleanedMaximumValue =
                                            DeviceXmlInterpreterXSD0_12.StringCleanup(maximumValueNodeString);

                                        minimumValueObject =
                                            DeviceXmlInterpreterXSD0_12.ParseValue(
                                                valueType,
                                                cleanedMinimumValue,
                                                minimumValueObject);
                                        maximumValueObject =
                                            DeviceXmlInterpreterXSD0_12.ParseValue(
                                                valueType,
                                                cleanedMaximumValue,
                                                maximumValueObject);
                                        defaultValueObject =
                                            DeviceXmlInterpreterXSD0_12.ParseValue(
                                                valueType,
                                                cleanedDefaultValue,
                                                defaultValueObject);

                                        // Dictionary.Add throws ArgumentException when two
                                        // DefaultUnitSymbol nodes resolve to the same unit.
                                        defaultQuantityValues.Add(
                                            unitDefinition,
                                            new DefaultValueDefinitionAttribute(
                                                valueType.Type,
                                                DeviceXmlInterpreterXSD0_12.ParseValue(
                                                    valueType,
                                                    cleanedDefaultValue,
                                                    defaultValueObject)));
                                        defaultValueLimits.Add(
                                            unitDefinition,
                                            new ScalarValueLimitsDefinitionAttribute(
                                                valueType.Type,
                                                DeviceXmlInterpreterXSD0_12.ParseValue(
                                                    valueType,
                                                    cleanedMinimumValue,
                                                    minimumValueObject),
                                                DeviceXmlInterpreterXSD0_12.ParseValue(
                                                    valueType,
                                                    cleanedMaximumValue,
                                                    maximumValueObject)));
                                    }

                                    // Both dictionaries are wrapped into quantity-level attributes
                                    // keyed by unit definition.
                                    additionalAttributes.Add(
                                        new ScalarQuantityDefaultValueDefinitionAttribute(
                                            valueType.Type,
                                            defaultQuantityValues));
                                    additionalAttributes.Add(
                                        new ScalarQuantityValueLimitsDefinitionAttribute(
                                            valueType.Type,
                                            defaultValueLimits));
                                }
                            }

                            // The referenced default address needs all four parts. Axis, instance
                            // number and array index must parse as ushort and the data id as uint.
                            // For example, an axis of "70000" exceeds ushort, so no referenced
                            // default attribute is added.
                            var axisValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == DefaultParameterAxis)?.Value;
                            var idValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == DefaultParameterDataId)?.Value;
                            var instanceNumberValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == DefaultParameterInstanceNumber)?.Value;
                            var listIndexerValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == DefaultParameterArrayIndex)?.Value;

                            if (ushort.TryParse(axisValue, out var axisUShortValue) &&
                                uint.TryParse(idValue, out var idUIntValue) &&
                                ushort.TryParse(instanceNumberValue, out var instanceNumberUShortValue) &&
                                ushort.TryParse(listIndexerValue, out var listIndexerUShortValue))
                            {
                                additionalAttributes.Add(
                                    new ReferencedParameterDefaultValueDefinitionAttribute(
                                        DeviceXmlInterpreter.CreateParameterAddress(valueType, axisUShortValue, idUIntValue,
                                            instanceNumberUShortValue, listIndexerUShortValue)));
                            }

                            var minAxisValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == MinimumParameterAxis)?.Value;
                            var minIdValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == MinimumParameterDataId)?.Value;
                            var minInstanceNumberValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == MinimumParameterInstanceNumber)?.Value;
                            var minListIndexerValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == MinimumParameterArrayIndex)?.Value;

                            // Minimum and maximum addresses are parsed independently, with the
                            // same four-part rule as the default address.
                            IParameterAddress minParameterAddress = null;
                            if (ushort.TryParse(minAxisValue, out var minAxisUShortValue) &&
                                uint.TryParse(minIdValue, out var minIdUIntValue) &&
                                ushort.TryParse(minInstanceNumberValue, out var minInstanceNumberUShortValue) &&
                                ushort.TryParse(minListIndexerValue, out var minListIndexerUShortValue))
                            {
                                minParameterAddress = DeviceXmlInterpreter.CreateParameterAddress(
                                    valueType,
                                    minAxisUShortValue,
                                    minIdUIntValue,
                                    minInstanceNumberUShortValue,
                                    minListIndexerUShortValue);
                            }

                            var maxAxisValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == MaximumParameterAxis)?.Value;
                            var maxIdValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == MaximumParameterDataId)?.Value;
                            var maxInstanceNumberValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == MaximumParameterInstanceNumber)?.Value;
                            var maxListIndexerValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == MaximumParameterArrayIndex)?.Value;
                            IParameterAddress maxParameterAddress = null;
                            if (ushort.TryParse(maxAxisValue, out var maxAxisUShortValue) &&
                                uint.TryParse(maxIdValue, out var maxIdUIntValue) &&
                                ushort.TryParse(maxInstanceNumberValue, out var maxInstanceNumberUShortValue) &&
                                ushort.TryParse(maxListIndexerValue, out var maxListIndexerUShortValue))
                            {
                                maxParameterAddress = DeviceXmlInterpreter.CreateParameterAddress(
                                    valueType,
                                    maxAxisUShortValue,
                                    maxIdUIntValue,
                                    maxInstanceNumberUShortValue,
                                    maxListIndexerUShortValue);
                            }

                            // One limits attribute is added when at least one bound parsed. The
                            // missing bound is passed as null.
                            if (minParameterAddress != null || maxParameterAddress != null)
                            {
                                additionalAttributes.Add(
                                    new ReferencedParameterValueLimitsDefinitionAttribute(
                                        minParameterAddress,
                                        maxParameterAddress));
                            }

                            // Refuse-plugin flags are read like Visible: only "true" in any letter
                            // case counts, and an absent node counts as false.
                            var minExtremaFlagValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == RefusePluginMinimumValue)?.Value;
                            var maxExtremaFlagValue = associationNode?.AssociationNode1
                                .SingleOrDefault(x => x.Key == RefusePluginMaximumValue)?.Value;

                            // The attribute is added when either flag node exists. If both are
                            // absent, no flag attribute is added.
                            if (!(minExtremaFlagValue == null && maxExtremaFlagValue == null))
                            {
                                var minExtremaBoolValue = minExtremaFlagValue != null &&
                                                          minExtremaFlagValue.ToLower() ==
                                                          bool.TrueString.ToLower();
                                var maxExtremaBoolValue = maxExtremaFlagValue != null &&
                                                          maxExtremaFlagValue.ToLower() ==
                                                          bool.TrueString.ToLower();

                                additionalAttributes.Add(
                                    new RefusePluginExtremaFlagsDefinitionAttribute(minExtremaBoolValue,
                                        maxExtremaBoolValue));
                            }

                            // Builders exist only where the node supplied its own text. A name or
                            // description taken from the referenced parameter gets no builder and
                            // is left unchanged.
                            var parameterNameBuilder = parameterName == null
                                ? new StringBuilder(nameValue)
                                : null;
                            var parameterDescriptionBuilder = parameterDescription == null
                                ? new StringBuilder(descriptionValue)
                                : null;
                            // Same per-language lookup as for selectors. The ids default to 0 when
                            // the Name or Description node had no id.
                            if (translationItems != null)
                            {
                                foreach (var cultureTranslationItems in translationItems)
                                {
                                    var translationItem = cultureTranslationItems.FirstOrDefault()?.FirstOrDefault()
                                        ?.TranslationList?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                    var descriptionTranslationItem =
                                        cultureTranslationItems.FirstOrDefault()?.FirstOrDefault()
                                            ?.TranslationList?.FirstOrDefault(x =>
                                                x.Identifier.EndsWith($".{descriptionId}"))?.Value;

                                    if (parameterNameBuilder != null)
                                    {
                                        parameterNameBuilder.AppendTranslationToBuilder(
                                            cultureTranslationItems.Key,
                                            translationItem);
                                    }

                                    if (parameterDescriptionBuilder != null)
                                    {
                                        parameterDescriptionBuilder.AppendTranslationToBuilder(
                                            cultureTranslationItems.Key,
                                            descriptionTranslationItem);
                                    }
                                }
                            }

                            // The built string is assigned to a LocalizedString variable, which
                            // relies on an implicit conversion from string.
                            if (parameterNameBuilder != null)
                            {
                                parameterName = parameterNameBuilder.ToString();
                            }

                            if (parameterDescriptionBuilder != null)
                            {
                                parameterDescription = parameterDescriptionBuilder.ToString();
                            }

                            // The parameter is addressed by its node's Id, and both nullable ids
                            // are non-null by this point.
                            optionalParameters.Add(
                                new PropertyDefinitions.AssociationParameterDefinition.AssociationParameterDefinition(
                                    new EngpXmlAssociationParameterAddress(associationNode.Id), parameterId,
                                    valueType, parameterName, nameId.Value, parameterDescription,
                                    descriptionId.Value,
                                    additionalAttributes));
                        }
                    }
                }

                // A transition is kept unless an unknown child key was found. refuseTransition
                // travels inside the definition instead of removing it.
                if (!refuseOptionalParameter)
                {
                    recordSetTransitions.Add(new RecordSetTransitionDefinition(recordSetTransitionNode.Id,
                                                 enumDataTypeDefinition, recordSetTransitionId,
                                                 refuseTransition, optionalParameters, parameterAddressSelectors));
                }
            }

            // Once the root checks pass, a definition is always returned, even when every
            // transition was skipped or refused.
            return
                new RecordSetTransitionsDefinition(association.Id, recordSetTransitions);
        }
    }
}
