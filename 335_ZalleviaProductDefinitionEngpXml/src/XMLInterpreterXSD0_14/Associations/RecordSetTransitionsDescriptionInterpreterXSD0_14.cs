/*
 * Builds a record-set transitions definition from one parsed association node tree, checking each
 * level of nodes against a fixed list of allowed child keys and dropping whatever does not fit.
 * CreateAssociation checks the root, resolves its enum data type through the interpreted-object
 * provider, and treats every Value child as one transition whose enum entry is matched by name.
 * Inside a transition, ParameterAddressSelector children become selector definitions and
 * OptionalParameter children become parameter definitions carrying attribute lists for data type,
 * units, limits, referenced-parameter addresses and plug-in flags. Names and descriptions are
 * merged with per-language text from the translation CSV results. Child order matters, because an
 * optional parameter can only link to a selector that appears before it.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14.Associations
{
    /// <summary>
    /// Adds the 0.14 schema interpretation to the base interpreter. Its only method is static, so
    /// no instance state is shared between calls.
    /// </summary>
    internal class RecordSetTransitionsDescriptionInterpreterXSD0_14
        : RecordSetTransitionsDescriptionInterpreterBase
    {
        /// <summary>
        /// Allowed child keys of an OptionalParameter node. Any other key stops the current
        /// transition, and the whole transition is then dropped (see the flag checked before the
        /// transition is added).
        /// </summary>
        private static readonly IEnumerable<string> OptionalParameterContentNodeKeys =
            new string[]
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
                "RefusePluginMaximumValue",
            };

        /// <summary>
        /// Allowed child keys of a ParameterAddressSelector node. An unknown key drops the whole
        /// transition, not just the selector.
        /// </summary>
        private static readonly IEnumerable<string> ParameterAddressSelectorContentNodeKeys =
            new string[]
            {
                "AxisId",
                "Id",
                "Indexer",
                "ListIndexer",
                "Name",
                "Description",
            };

        /// <summary>
        /// Allowed child keys of a DefaultUnitSymbol node. An unknown key skips the optional
        /// parameter in the single-unit branch, or only that unit in the per-unit branch.
        /// </summary>
        private static readonly IEnumerable<string> DefaultUnitSymbolContentNodeKeys =
            new string[]
            {
                "DefaultValue",
                "MinimumValue",
                "MaximumValue",
            };

        /// <summary>
        /// Allowed child keys of one transition (Value) node. A transition with any other child key
        /// is skipped entirely.
        /// </summary>
        private static readonly IEnumerable<string> RecordSetTransitionNodeKeys =
            new string[]
            {
                "OptionalParameter",
                "ParameterAddressSelector",
            };

        /// <summary>
        /// Allowed child keys of the association root. One foreign key anywhere at this level makes
        /// the method return null.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys =
            new string[]
            {
                "DataTypeName",
                "Value",
            };

        /// <summary>
        /// Returns null when the association is missing, has a different name, carries foreign root
        /// keys or names no enum data type. Otherwise it returns a definition, possibly with an
        /// empty transition list. Several lookups use SingleOrDefault, so a duplicated child key
        /// (two Name nodes, two DataTypeName nodes and so on) throws InvalidOperationException
        /// rather than picking one.
        /// </summary>
        public static Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.AssociationDefinition CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // Guards against a null association or a null root node list before anything is
            // enumerated. The name must equal the inherited AssociationName under object.Equals,
            // so a null name never matches a non-null expected name.
            if (association?.AssociationNode == null ||
                !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            // Whitelist check on the root: only DataTypeName and Value children are allowed. A
            // single unexpected key rejects the whole association rather than ignoring that node.
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // A missing DataTypeName yields null here, and the provider is then asked for a null
            // name.
            var dataTypeName = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            // The transitions are values of an enum type, so a data type that resolves to anything
            // else, or to nothing, rejects the association.
            if (!(engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) is IEnumDataTypeDefinition dataType))
            {
                return null;
            }

            // Collects the transitions that pass validation, in the order of their Value nodes.
            var recordSetTransition =
                new List<RecordSetTransitionDefinition>();
            // Each Value child of the root is one transition. The null-conditional on the key
            // tolerates null entries in the child array.
            foreach (var recordSetTransitionNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // An empty or null child array passes this check. A transition with any child key
                // outside OptionalParameter and ParameterAddressSelector is skipped without
                // affecting the other transitions.
                if (recordSetTransitionNode?.AssociationNode1 != null &&
                    recordSetTransitionNode.AssociationNode1.Length > 0 &&
                    recordSetTransitionNode.AssociationNode1.Any(x => !RecordSetTransitionNodeKeys.Contains(x.Key)))
                {
                    // Skips only this transition; later Value nodes are still read.
                    continue;
                }

                // Stays false unless the optional parameter with data id 1834 is present; that
                // parameter's Visible value is stored here.
                var hideInSelectOperatingMode = false;
                // Matches the node's text against the default-language name of each enum entry. If
                // nothing matches, the type is null, but the transition is still added.
                var recordSetTransitionType = dataType.EnumEntries
                    ?.FirstOrDefault(x => x.Name.DefaultValue == recordSetTransitionNode.Value);

                // Filled from OptionalParameter children that survive all checks and are visible.
                var optionalParameters =
                    new List<AssociationParameterDefinition>();
                // Filled in document order. Optional parameters look up selectors in this list, so
                // a selector must precede the parameter that refers to it.
                var parameterAddressSelectors =
                    new List<ParameterAddressSelectorDefinition>();
                // Set when a selector or optional parameter carries an unknown child key. Despite
                // its name, it then keeps the whole transition out of the result.
                var refusePluginFlagsExist = false;

                // A transition without children skips this block and is added with empty parameter
                // and selector lists.
                if (recordSetTransitionNode?.AssociationNode1 != null)
                {
                    // Groups translation results by language, taking from each result the
                    // association translations under the key "A" plus the association id. For
                    // example, association id 12 reads the entry "A12". The lookup is built once
                    // per transition and reused by both the selectors and the optional parameters.
                    var translations = translationCsvInterpreters?
                        .ToLookup(x => x.Language,
                            y => y.AssociationTranslations[
                                $"A{association.Id}"]);

                    // Walks the children in order. Selectors are registered as they appear, which
                    // is what makes later optional parameters able to find them.
                    foreach (var node in recordSetTransitionNode.AssociationNode1)
                    {
                        // Selector children only. The separate check for OptionalParameter below
                        // handles the other allowed key.
                        if (Equals(node?.Key, ParameterAddressSelector))
                        {
                            // A foreign key inside a selector sets the flag and leaves the child
                            // loop with break. Any selectors and parameters already collected for
                            // this transition are lost, because the transition is then not added.
                            if (node?.AssociationNode1 != null &&
                                node.AssociationNode1.Any(x => !ParameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                            {
                                refusePluginFlagsExist = true;
                                break;
                            }

                            // The four numeric keys are required. A missing child list leaves all
                            // four null and the selector is skipped below.
                            var axisIdNode =
                                node.AssociationNode1?.SingleOrDefault(x => x.Key == AxisId);
                            var idNode = node.AssociationNode1?.SingleOrDefault(x => x.Key == Id);
                            var indexerNode = node.AssociationNode1?.SingleOrDefault(x => x.Key == Indexer);
                            var listIndexerNode =
                                node.AssociationNode1?.SingleOrDefault(x => x.Key == ListIndexer);
                            // Each of the four values must parse as an unsigned 32-bit integer.
                            // For example, "-1", "" or "4294967296" fails, and the selector is
                            // silently skipped while the transition continues.
                            if (axisIdNode == null ||
                                idNode == null ||
                                indexerNode == null ||
                                listIndexerNode == null ||
                                !uint.TryParse(axisIdNode.Value, out uint axisId) ||
                                !uint.TryParse(idNode.Value, out uint id) ||
                                !uint.TryParse(indexerNode.Value, out uint indexer) ||
                                !uint.TryParse(listIndexerNode.Value, out uint listIndexer))
                            {
                                continue;
                            }
                            
                            // Name and description are optional. Their text is the base string and
                            // their node ids select the matching translation entries.
                            var nameNode = node.AssociationNode1.SingleOrDefault(x => x.Key == Name);
                            var name = nameNode?.Value;
                            // Id 0 stands for "no name node", so the translation search below then
                            // looks for identifiers ending in ".0".
                            var nameId = nameNode?.Id ?? 0;
                            var descriptionNode = node.AssociationNode1.SingleOrDefault(x => x.Key == Description);
                            var description = descriptionNode?.Value;
                            var descriptionId = descriptionNode?.Id ?? 0;

                            // A StringBuilder created from a null string starts empty, so a
                            // missing name or description still produces a builder that can take
                            // translations.
                            var nameStringBuilder = new StringBuilder(name);
                            var descriptionStringBuilder = new StringBuilder(description);

                            if (translations != null)
                            {
                                // One pass per language. The key is the language handed to the
                                // helper together with the translated text, which the helper
                                // appends to the base string.
                                foreach (var translation in translations)
                                {
                                    // Only the first translation result for a language is used,
                                    // and within it only the first entry's TranslationList.
                                    var translationFile = translation.FirstOrDefault();
                                    var associationTranslations = translationFile?.FirstOrDefault()?.TranslationList;
                                    // Matches by suffix. With nameId 7 the identifier "A12.7"
                                    // matches, while "A12.17" does not, because the character
                                    // before "7" there is not a dot. If nothing matches, a null
                                    // translation is passed to the helper.
                                    var translatedName = associationTranslations
                                        ?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                    var translatedDescription = associationTranslations
                                        ?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;
                                    LocalizedStringHelper.AppendTranslationToBuilder(nameStringBuilder,
                                        translation.Key, translatedName);
                                    LocalizedStringHelper.AppendTranslationToBuilder(descriptionStringBuilder,
                                        translation.Key, translatedDescription);
                                }
                            }

                            // The selector keeps its node id and Value. The Value is the handle
                            // that later OptionalParameter nodes use to refer to it.
                            parameterAddressSelectors
                                .Add(
                                    new ParameterAddressSelectorDefinition(node.Id, node.Value, axisId, id,
                                        indexer, listIndexer, nameStringBuilder.ToString(), nameId,
                                        descriptionStringBuilder.ToString(), descriptionId));
                        }

                        // Separate from the selector branch above. A node's key selects at most
                        // one of the two branches.
                        if (Equals(node?.Key, OptionalParameter))
                        {
                            // Same whitelist rule as for selectors: one unknown child key drops
                            // the whole transition.
                            if (node?.AssociationNode1 != null &&
                                node.AssociationNode1.Any(x => !OptionalParameterContentNodeKeys.Contains(x.Key)))
                            {
                                refusePluginFlagsExist = true;
                                break;
                            }
                            
                            // The node's own text is the data id of the referenced parameter.
                            // Non-numeric text, or an id the provider does not know, ignores the
                            // optional parameter without stopping the transition.
                            if (uint.TryParse(node?.Value,
                                out uint dataId))
                            {
                                var referencedParameterDefinition =
                                    engpXmlInterpretedObjectProvider.GetParameterDefinition(dataId);

                                if (referencedParameterDefinition != null)
                                {
                                    // A missing Visible node counts as false.
                                    var visible = node.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)
                                        ?.Value;
                                    // Compares case-insensitively with "true", because
                                    // bool.ToString() gives "True" and both sides are lowered.
                                    // "TRUE" counts as visible, while "1" or "yes" do not.
                                    var visibility = visible != null &&
                                                     visible.ToLower() == true.ToString().ToLower();

                                    // The parameter with data id 1834 is never added as an
                                    // optional parameter. Only its Visible value is kept, as the
                                    // transition's hide flag.
                                    if (dataId == 1834)
                                    {
                                        // If 1834 appears more than once, the last occurrence
                                        // wins.
                                        hideInSelectOperatingMode = visibility;
                                    }
                                    else if (visibility)
                                    {
                                        // A custom name keeps name null here. The name is then
                                        // built from the custom text plus translations further
                                        // down.
                                        var customName = node.AssociationNode1.SingleOrDefault(x => x.Key == Name)
                                            ?.Value;
                                        uint? nameId = node.AssociationNode1.SingleOrDefault(x => x.Key == Name)
                                            ?.Id;
                                        // Set only when no custom name exists. In that case the
                                        // referenced parameter's name is used as is, and no
                                        // translations are applied to it.
                                        LocalizedString name = null;
                                        if (customName == null)
                                        {
                                            name = referencedParameterDefinition.Name;
                                        }

                                        // Id 0 means that no Name node was given.
                                        if (!nameId.HasValue)
                                        {
                                            nameId = 0;
                                        }

                                        var parameterDataTypeName = node.AssociationNode1
                                            .SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                                        // A given DataTypeName replaces the referenced parameter's
                                        // type. An unknown name skips the optional parameter.
                                        var dataTypeDefinition = parameterDataTypeName != null
                                            ? engpXmlInterpretedObjectProvider
                                                .GetDataTypeDefinition(parameterDataTypeName)
                                            : referencedParameterDefinition.DataTypeDefinition;
                                        if (dataTypeDefinition == null)
                                        {
                                            continue;
                                        }
                                        var dataTypeDefinitionAttributes =
                                            new List<IPropertyDefinitionAttribute>();
                                        // For a union type, the union's default content type is
                                        // recorded as the selected content type.
                                        if (dataTypeDefinition is IUnionDataTypeDefinition unionDataTypeDefinition)
                                        {
                                            dataTypeDefinitionAttributes.Add(
                                                new GlobalSelectedDataTypeDefinitionAttribute(
                                                    unionDataTypeDefinition.DefaultContentType));
                                        }

                                        // The parameter's ParameterAddressSelector value refers to
                                        // a selector collected earlier in this transition. When
                                        // the key is absent, the null value matches a selector
                                        // whose Value is also null.
                                        var parameterAddressSelectorValue = node.AssociationNode1.SingleOrDefault(x =>
                                                x.Key == ParameterAddressSelector)
                                            ?.Value;
                                        // SingleOrDefault throws if two earlier selectors share
                                        // the same Value. A reference to a selector that comes
                                        // later in the document finds nothing and adds no link.
                                        var parameterAddressSelector = parameterAddressSelectors
                                            .SingleOrDefault(x =>
                                                Equals(x.Value, parameterAddressSelectorValue));

                                        if (parameterAddressSelector != null)
                                        {
                                            dataTypeDefinitionAttributes.Add(
                                                new ParameterAddressSelectorDefinitionAttribute(
                                                    parameterAddressSelector));
                                        }

                                        // Description follows the same rule as the name: custom
                                        // text is built with translations, and without it the
                                        // referenced parameter's description is used directly.
                                        var customDescription = node.AssociationNode1.SingleOrDefault(x =>
                                                x.Key == Description)
                                            ?.Value;

                                        uint? descriptionId = node.AssociationNode1.SingleOrDefault(x =>
                                                x.Key == Description)
                                            ?.Id;
                                        LocalizedString description = null;
                                        if (customDescription == null)
                                        {
                                            description = referencedParameterDefinition.Description;
                                        }

                                        // Id 0 means that no Description node was given.
                                        if (!descriptionId.HasValue)
                                        {
                                            descriptionId = 0;
                                        }

                                        var physicalQuantitySymbol = node.AssociationNode1.SingleOrDefault(x =>
                                                x.Key == PhysicalQuantitySymbol)
                                            ?.Value;
                                        // Without a symbol, the physical quantity comes from the
                                        // referenced parameter's own link attribute. Two such
                                        // attributes would make SingleOrDefault throw. With a
                                        // symbol, the provider resolves it, and a null result
                                        // means the parameter is treated as having no quantity.
                                        IPhysicalQuantityDefinition physicalQuantityDefinition =
                                            physicalQuantitySymbol == null
                                                ? referencedParameterDefinition
                                                    .AdditionalPropertyDefinitionAttributes?
                                                    .OfType<PhysicalQuantityDefinitionLinkAttribute>()
                                                    .SingleOrDefault()?.PhysicalQuantityDefinition
                                                : engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(
                                                    physicalQuantitySymbol);

                                        // Kept as a list because the quantity branch accepts one
                                        // DefaultUnitSymbol node per unit.
                                        var defaultUnitSymbolNodes = node.AssociationNode1
                                            .Where(x => x.Key == DefaultUnitSymbol).ToList();
                                        // The extrema and default of the data type are handed to
                                        // every ParseValue call below, next to the cleaned string
                                        // from the document.
                                        var minValue =
                                            DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataTypeDefinition);
                                        var maxValue =
                                            DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataTypeDefinition);
                                        var defaultValue =
                                            DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(dataTypeDefinition);

                                        // Single-unit case: exactly one DefaultUnitSymbol and no
                                        // physical quantity. With two or more such nodes and no
                                        // quantity, neither branch runs and no default or limit
                                        // attribute is added.
                                        if (defaultUnitSymbolNodes.Count == 1 &&
                                            physicalQuantityDefinition == null)
                                        {
                                            var defaultUnitSymbolNode = defaultUnitSymbolNodes.First();
                                            // In this branch the node must have children, only
                                            // allowed keys, and blank own text, since there is no
                                            // unit to name. Otherwise the whole optional parameter
                                            // is skipped.
                                            if (defaultUnitSymbolNode.AssociationNode1 == null ||
                                                !defaultUnitSymbolNode.AssociationNode1.Any() ||
                                                defaultUnitSymbolNode.AssociationNode1.Any(x =>
                                                    !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) ||
                                                !string.IsNullOrWhiteSpace(defaultUnitSymbolNode.Value))
                                            {
                                                continue;
                                            }

                                            var defaultValueString = defaultUnitSymbolNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                            object defaultValueObject = defaultValue;
                                            var defaultValueKeyValuePair =
                                                DeviceXmlInterpreterXSD0_14.StringCleanup(defaultValueString);

                                            var minimumValueString = defaultUnitSymbolNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                            object minimumValueObject = minValue;
                                            var minimumValueKeyValuePair =
                                                DeviceXmlInterpreterXSD0_14.StringCleanup(minimumValueString);

                                            var maximumValueString = defaultUnitSymbolNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                            object maximumValueObject = maxValue;
                                            var maximumValueKeyValuePair =
                                                DeviceXmlInterpreterXSD0_14.StringCleanup(maximumValueString);


                                            // The default value and the min/max limits become
                                            // plain attributes that are not tied to any unit.
                                            dataTypeDefinitionAttributes.Add(
                                                new DefaultValueDefinitionAttribute(dataTypeDefinition.Type,
                                                    DeviceXmlInterpreterXSD0_14.ParseValue(dataTypeDefinition,
                                                        defaultValueKeyValuePair, defaultValueObject)));
                                            dataTypeDefinitionAttributes.Add(
                                                new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
                                                    DeviceXmlInterpreterXSD0_14.ParseValue(
                                                        dataTypeDefinition, minimumValueKeyValuePair,
                                                        minimumValueObject),
                                                    DeviceXmlInterpreterXSD0_14.ParseValue(
                                                        dataTypeDefinition, maximumValueKeyValuePair,
                                                        maximumValueObject)));
                                        }
                                        else if (physicalQuantityDefinition != null)
                                        {
                                            dataTypeDefinitionAttributes.Add(
                                                new PhysicalQuantityDefinitionLinkAttribute(
                                                    physicalQuantityDefinition));

                                            // The first unit of the quantity becomes the selected
                                            // unit. A quantity without units passes null.
                                            dataTypeDefinitionAttributes.Add(
                                                new GlobalSelectedUnitDefinitionAttribute(
                                                    physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(),
                                                    null));

                                            // Per-unit defaults and limits exist only when at
                                            // least one DefaultUnitSymbol node is present.
                                            if (defaultUnitSymbolNodes.Count > 0)
                                            {
                                                var defaultValues =
                                                    new Dictionary<IPhysicalUnitDefinition,
                                                        DefaultValueDefinitionAttribute>();

                                                var valueLimits = new Dictionary<IPhysicalUnitDefinition,
                                                    ScalarValueLimitsDefinitionAttribute>();

                                                foreach (var defaultUnitSymbolNode in
                                                    defaultUnitSymbolNodes)
                                                {
                                                    // The node's text names the unit by its
                                                    // default-language symbol.
                                                    var unitDefinition =
                                                        physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(
                                                            x => Equals(x.Symbol.DefaultValue,
                                                                defaultUnitSymbolNode.Value));
                                                    // Nodes without children, with foreign keys, or
                                                    // naming an unknown symbol are skipped one by one.
                                                    // Unlike the single-unit branch, the optional
                                                    // parameter itself is kept.
                                                    if (defaultUnitSymbolNode.AssociationNode1 == null ||
                                                        defaultUnitSymbolNode.AssociationNode1.Any() == false)
                                                    {
                                                        continue;
                                                    }

                                                    if(defaultUnitSymbolNode.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) ||
                                                       unitDefinition == null)
                                                    {
                                                        continue;
                                                    }

                                                    var defaultValueString = defaultUnitSymbolNode.AssociationNode1
                                                        .SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                                    object defaultValueObject = defaultValue;
                                                    var defaultValueKeyValuePair =
                                                        DeviceXmlInterpreterXSD0_14.StringCleanup(defaultValueString);

                                                    var minimumValueString = defaultUnitSymbolNode.AssociationNode1
                                                        .SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                                    object minimumValueObject = minValue;
                                                    var minimumValueKeyValuePair =
                                                        DeviceXmlInterpreterXSD0_14.StringCleanup(minimumValueString);

                                                    var maximumValueString = defaultUnitSymbolNode.AssociationNode1
                                                        .SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                                    object maximumValueObject = maxValue;
                                                    var maximumValueKeyValuePair =
                                                        DeviceXmlInterpreterXSD0_14.StringCleanup(maximumValueString);



                                                    minimumValueObject = DeviceXmlInterpreterXSD0_14.ParseValue(dataTypeDefinition, minimumValueKeyValuePair,
                                                        minimumValueObject);
                                                    maximumValueObject = DeviceXmlInterpreterXSD0_14.ParseValue(dataTypeDefinition, maximumValueKeyValuePair,
                                                            maximumValueObject);
                                                    defaultValueObject = DeviceXmlInterpreterXSD0_14.ParseValue(dataTypeDefinition, defaultValueKeyValuePair,
                                                        defaultValueObject);

                                                    // Dictionary.Add throws ArgumentException if two
                                                    // DefaultUnitSymbol nodes name the same unit.
                                                    defaultValues.Add(unitDefinition,
                                                        new DefaultValueDefinitionAttribute(
                                                            dataTypeDefinition.Type,
                                                            DeviceXmlInterpreterXSD0_14.ParseValue(dataTypeDefinition,
                                                                defaultValueKeyValuePair,
                                                                defaultValueObject)));
                                                    valueLimits.Add(unitDefinition,
                                                        new ScalarValueLimitsDefinitionAttribute(
                                                            dataTypeDefinition.Type,
                                                            DeviceXmlInterpreterXSD0_14.ParseValue(dataTypeDefinition,
                                                                minimumValueKeyValuePair,
                                                                minimumValueObject),
                                                            DeviceXmlInterpreterXSD0_14.ParseValue(dataTypeDefinition,
                                                                maximumValueKeyValuePair,
                                                                maximumValueObject)));
                                                }

                                                // Both dictionary attributes are added even when
                                                // every unit node was skipped and they are empty.
                                                dataTypeDefinitionAttributes.Add(
                                                    new ScalarQuantityDefaultValueDefinitionAttribute(
                                                        dataTypeDefinition.Type, defaultValues));
                                                dataTypeDefinitionAttributes.Add(
                                                    new ScalarQuantityValueLimitsDefinitionAttribute(
                                                        dataTypeDefinition.Type, valueLimits));
                                            }
                                        }

                                        // A referenced default comes from another parameter's
                                        // address, given as four separate keys.
                                        var defaultParameterAxisString =
                                            node.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterAxis)
                                                ?.Value;
                                        var defaultParameterDataIdString = node.AssociationNode1
                                            .SingleOrDefault(x => x.Key == DefaultParameterDataId)?.Value;
                                        var defaultParameterInstanceNumberString =
                                            node.AssociationNode1
                                                .SingleOrDefault(x => x.Key == DefaultParameterInstanceNumber)?
                                                .Value;
                                        var defaultParameterArrayIndexString = node.AssociationNode1
                                            .SingleOrDefault(x => x.Key == DefaultParameterArrayIndex)?.Value;

                                        // All four must parse, or no attribute is added. Axis,
                                        // instance number and array index are 16-bit (0 to 65535),
                                        // and the data id is 32-bit. For example, an axis of
                                        // "70000" fails and drops the referenced default.
                                        if (ushort.TryParse(defaultParameterAxisString,
                                                out ushort defaultParameterAxis) &&
                                            uint.TryParse(defaultParameterDataIdString,
                                                out uint defaultParameterDataId) &&
                                            ushort.TryParse(defaultParameterInstanceNumberString,
                                                out ushort defaultParameterInstanceNumber) &&
                                            ushort.TryParse(defaultParameterArrayIndexString,
                                                out ushort defaultParameterArrayIndex))
                                        {
                                            dataTypeDefinitionAttributes.Add(
                                                new ReferencedParameterDefaultValueDefinitionAttribute(
                                                    Zallevia.ProductDefinition.EngpXmlHandling
                                                        .XMLInterpreterBase.DeviceXmlInterpreter
                                                        .CreateParameterAddress(dataTypeDefinition,
                                                            defaultParameterAxis,
                                                            defaultParameterDataId,
                                                            defaultParameterInstanceNumber,
                                                            defaultParameterArrayIndex)));
                                        }

                                        // The minimum address is parsed the same way as the
                                        // default address, independently of the maximum.
                                        var minimumParameterAxisString =
                                            node.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterAxis)
                                                ?.Value;
                                        var minimumParameterDataIdString =
                                            node.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterDataId)
                                                ?.Value;
                                        var minimumParameterInstanceNumberString =
                                            node.AssociationNode1
                                                .SingleOrDefault(x => x.Key == MinimumParameterInstanceNumber)
                                                ?.Value;
                                        var minimumParameterArrayIndexString =
                                            node.AssociationNode1
                                                .SingleOrDefault(x => x.Key == MinimumParameterArrayIndex)?.Value;

                                        // Stays null unless all four minimum values parse.
                                        IParameterAddress minimumParameterAddress = null;

                                        if (ushort.TryParse(minimumParameterAxisString,
                                                out ushort minimumParameterAxis) &&
                                            uint.TryParse(minimumParameterDataIdString,
                                                out uint minimumParameterDataId) &&
                                            ushort.TryParse(minimumParameterInstanceNumberString,
                                                out ushort minimumParameterInstanceNumber) &&
                                            ushort.TryParse(minimumParameterArrayIndexString,
                                                out ushort minimumParameterArrayIndex))
                                        {
                                            minimumParameterAddress = Zallevia.ProductDefinition.EngpXmlHandling
                                                .XMLInterpreterBase.DeviceXmlInterpreter
                                                .CreateParameterAddress(dataTypeDefinition,
                                                    minimumParameterAxis,
                                                    minimumParameterDataId,
                                                    minimumParameterInstanceNumber,
                                                    minimumParameterArrayIndex);
                                        }

                                        var maximumParameterAxisString =
                                            node.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterAxis)
                                                ?.Value;
                                        var maximumParameterDataIdString =
                                            node.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterDataId)
                                                ?.Value;
                                        var maximumParameterInstanceNumberString =
                                            node.AssociationNode1
                                                .SingleOrDefault(x => x.Key == MaximumParameterInstanceNumber)
                                                ?.Value;
                                        var maximumParameterArrayIndexString =
                                            node.AssociationNode1
                                                .SingleOrDefault(x => x.Key == MaximumParameterArrayIndex)?.Value;

                                        // Stays null unless all four maximum values parse.
                                        IParameterAddress maximumParameterAddress = null;

                                        if (ushort.TryParse(maximumParameterAxisString,
                                                out ushort maximumParameterAxis) &&
                                            uint.TryParse(maximumParameterDataIdString,
                                                out uint maximumParameterDataId) &&
                                            ushort.TryParse(maximumParameterInstanceNumberString,
                                                out ushort maximumParameterInstanceNumber) &&
                                            ushort.TryParse(maximumParameterArrayIndexString,
                                                out ushort maximumParameterArrayIndex))
                                        {
                                            maximumParameterAddress = Zallevia.ProductDefinition.EngpXmlHandling
                                                .XMLInterpreterBase.DeviceXmlInterpreter
                                                .CreateParameterAddress(dataTypeDefinition,
                                                    maximumParameterAxis,
                                                    maximumParameterDataId,
                                                    maximumParameterInstanceNumber,
                                                    maximumParameterArrayIndex);
                                        }

                                        // One attribute carries both bounds. If only one side
                                        // parsed, the other is passed as null.
                                        if (minimumParameterAddress != null || maximumParameterAddress != null)
                                        {
                                            dataTypeDefinitionAttributes.Add(
                                                new ReferencedParameterValueLimitsDefinitionAttribute(
                                                    minimumParameterAddress, maximumParameterAddress));
                                        }

                                        // Flags that apply to the plug-in's minimum and maximum
                                        // values. Presence of either key adds the attribute.
                                        var refusePluginMinimumValueString =
                                            node.AssociationNode1.SingleOrDefault(x =>
                                                    x.Key == RefusePluginMinimumValue)
                                                ?.Value;
                                        var refusePluginMaximumValueString = node.AssociationNode1
                                            .SingleOrDefault(x => x.Key == RefusePluginMaximumValue)?.Value;

                                        if (refusePluginMinimumValueString != null ||
                                            refusePluginMaximumValueString != null)
                                        {
                                            // Same case-insensitive "true" test as Visible. An
                                            // absent key or any other text gives false; for
                                            // example, "TRUE" gives true and "1" gives false.
                                            var refusePluginMinimumValue = refusePluginMinimumValueString != null &&
                                                                           refusePluginMinimumValueString.ToLower() ==
                                                                           true
                                                                               .ToString()
                                                                               .ToLower();
                                            var refusePluginMaximumValue = refusePluginMaximumValueString != null &&
                                                                           refusePluginMaximumValueString.ToLower() ==
                                                                           true
                                                                               .ToString()
                                                                               .ToLower();
                                            dataTypeDefinitionAttributes.Add(
                                                new RefusePluginExtremaFlagsDefinitionAttribute(
                                                    refusePluginMinimumValue, refusePluginMaximumValue));
                                        }

                                        // Builders are created only for text that came from custom
                                        // nodes. A name taken from the referenced parameter stays
                                        // as it is and receives no translations.
                                        StringBuilder
                                            nameStringBuilder = null,
                                            descriptionStringBuilder = null;

                                        // If both the custom name and the referenced name are
                                        // null, this starts an empty builder, and the name becomes
                                        // the empty string plus any translations.
                                        if (name == null)
                                        {
                                            nameStringBuilder = new StringBuilder(customName);
                                        }

                                        if (description == null)
                                        {
                                            descriptionStringBuilder = new StringBuilder(customDescription);
                                        }

                                        // Same per-language merge as for selectors, with the ids
                                        // of this parameter's own Name and Description nodes.
                                        if (translations != null)
                                        {
                                            foreach (var translation in translations)
                                            {
                                                var translationFile = translation.FirstOrDefault();
                                                // Only the first translation result per language and
                                                // its first entry's TranslationList are used.
                                                var associationTranslations = translationFile?.FirstOrDefault()?.TranslationList;
                                                var translatedName = associationTranslations
                                                    ?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))
                                                    ?.Value;
                                                var translatedDescription = associationTranslations
                                                    ?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))
                                                    ?.Value;
                                                if (nameStringBuilder != null)
                                                {
                                                    LocalizedStringHelper.AppendTranslationToBuilder(
                                                        nameStringBuilder, translation.Key, translatedName);
                                                }

                                                if (descriptionStringBuilder != null)
                                                {
                                                    LocalizedStringHelper.AppendTranslationToBuilder(
                                                        descriptionStringBuilder, translation.Key,
                                                        translatedDescription);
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

                                        // The parameter address is built from the
                                        // OptionalParameter node's id. The ids default to 0 when
                                        // the Name or Description node was absent.
                                        optionalParameters.Add(
                                            new AssociationParameterDefinition(
                                                new EngpXmlAssociationParameterAddress(node.Id),
                                                dataId, dataTypeDefinition, name, nameId.GetValueOrDefault(),
                                                description, descriptionId.GetValueOrDefault(),
                                                dataTypeDefinitionAttributes));
                                    }
                                }
                            }
                        }
                    }
                }

                // A foreign key under a selector or optional parameter discards the whole
                // transition, including anything already collected for it.
                if (!refusePluginFlagsExist)
                {
                    // The transition keeps its Value node id, the enum type and the matched entry
                    // (possibly null), the hide flag from parameter 1834, and both collected
                    // lists.
                    recordSetTransition.Add(new RecordSetTransitionDefinition(recordSetTransitionNode.Id,
                        dataType, recordSetTransitionType, hideInSelectOperatingMode, optionalParameters,
                        parameterAddressSelectors));
                }
            }

            // Returned even when no transition survived, so an association with no valid Value
            // children yields an empty definition rather than null.
            return new RecordSetTransitionsDefinition(association.Id, recordSetTransition);
        }
    }
}
