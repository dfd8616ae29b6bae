/*
 * Turns one association node of a motor controller description into a
 * RecordSetTransitionsDefinition. The root node must name an enum data type; each of its Value
 * children becomes one record set transition, whose behaviour is picked from that enum. Each
 * transition's children are read in document order: ParameterAddressSelector children become
 * address selectors, and visible OptionalParameter children become association parameters that can
 * refer back to selectors already collected. Names and descriptions get translations from the
 * per-language CSV results where the XML gives its own text. The data type, parameter and physical
 * quantity lookups all go through the shared EngpXmlInterpretedObjectProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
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
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15.Associations
{
    /// <summary>
    /// Stateless interpreter for one XSD schema level. All of its work is done by the static
    /// CreateAssociation, and the key arrays below are the whitelists that method checks before it
    /// reads each node level.
    /// </summary>
    internal class RecordSetTransitionsDescriptionInterpreterXSD0_15 : RecordSetTransitionsDescriptionInterpreterBase
    {
        /// <summary>
        /// Child keys allowed under an OptionalParameter node. Any other key makes the enclosing
        /// transition be dropped as a whole, not just the parameter.
        /// </summary>
        private static readonly IEnumerable<string> OptionalParameterContentNodeKeys = new []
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
        /// Child keys allowed under a ParameterAddressSelector node. A foreign key drops the
        /// enclosing transition, the same as for OptionalParameter.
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
        /// Keys allowed under a DefaultUnitSymbol node. With no physical quantity, a foreign key
        /// skips the optional parameter. With a physical quantity, it skips only that unit entry.
        /// </summary>
        private static readonly IEnumerable<string> DefaultUnitSymbolContentNodeKeys = new[]
        {
            "DefaultValue",
            "MinimumValue",
            "MaximumValue"
        };
        
        /// <summary>
        /// Keys allowed directly under a record set transition node. They are checked only when
        /// that node has at least one child.
        /// </summary>
        private static readonly IEnumerable<string> RecordSetTransitionNodeKeys = new[]
        {
            "OptionalParameter",
            "ParameterAddressSelector"
        };
        
        /// <summary>
        /// Keys allowed directly under the association root. Any other key makes CreateAssociation
        /// return null.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[]
        {
            "DataTypeName",
            "Value"
        };

        /// <summary>
        ///     Create a RecordSetTransitionsDefinition from XML.
        ///     <para />
        ///     Note: Returns null in case of errors in the xml.
        /// </summary>
        /// <param name="association">Association-node from motordriver description</param>
        /// <param name="translationCsvInterpreters">
        ///     A (potential null) list of available translation items.<br />
        ///     Note: This list refers to the inner list of the IInterpretationResult-interface (see:
        ///     <see cref="ITranslationCsvInterpretationResult.AssociationTranslations" />)
        /// </param>
        public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // A missing node or a name other than AssociationName gives null, so the caller can
            // try other interpreters on the same association without an exception.
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            // The root whitelist is strict: a single unknown key rejects the whole association. An
            // empty child array passes this check, but it then fails the data type lookup below
            // because dataTypeName stays null.
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws InvalidOperationException if the root holds two DataTypeName
            // nodes, so a duplicate is not silently resolved to the first one.
            var dataTypeName = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;

            // The named type must resolve to an enum, because each transition's Value is matched
            // against that enum's entry names. A missing or non-enum type makes the whole
            // association null.
            if (!(engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) is IEnumDataTypeDefinition
                recordSetBehaviorEnumDataTypeDefinition))
            {
                return null;
            }

            // Collects the transitions that pass validation. It can stay empty, and an empty list
            // still produces a valid result at the end.
            var definitions = new List<RecordSetTransitionDefinition>();

            // Each root child keyed Value is one transition. The DataTypeName child is skipped
            // here because it was already used above.
            foreach (var recordSetTransitionNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // Only a transition with children is checked against its whitelist. On failure,
                // the outer continue skips this transition and goes on to the next one.
                if (recordSetTransitionNode?.AssociationNode1?.Length > 0)
                {
                    if (recordSetTransitionNode.AssociationNode1.Any(x =>
                        !RecordSetTransitionNodeKeys.Contains(x.Key)))
                    {
                        continue;
                    }
                }

                // Stays false unless the optional parameter with id 1834 appears below with
                // Visible set to true.
                var defaultStopBehavior = false;
                
                // Matches the node's text against the default-language name of each enum entry. If
                // nothing matches, recordSetBehavior is null, and the transition is still added
                // with that null behaviour.
                var recordSetBehavior =
                    recordSetBehaviorEnumDataTypeDefinition.EnumEntries?.FirstOrDefault(x =>
                        x.Name.DefaultValue == recordSetTransitionNode.Value);

                // Both lists belong to the current transition. Address selectors have to be filled
                // first for the OptionalParameter lookup further down to find them.
                var optionalParameters = new List<AssociationParameterDefinition>();
                var addressSelectors = new List<ParameterAddressSelectorDefinition>();

                // Set when a child has a non-whitelisted key. After the child loop it discards the
                // whole transition, including any selectors and parameters already collected for
                // it.
                var recordSetTransitionNodeIsNotProcessed = false;

                if (recordSetTransitionNode?.AssociationNode1 != null)
                {
                    // Built once per transition with children, grouping each CSV result by
                    // language. Each value is that result's translations for this association,
                    // keyed by "A" plus the association id (id 12 gives "A12"). It stays null when
                    // no translation list was passed in.
                    var translationCsvInterpreterListForAssociationDefinition = translationCsvInterpreters
                        ?.ToLookup(x => x.Language, y =>
                            y.AssociationTranslations[$"A{association.Id}"]);

                    // Children are handled strictly in document order, which matters because
                    // optional parameters only see the address selectors that came before them.
                    foreach (var recordSetTransitionNodeAssociationNode in recordSetTransitionNode.AssociationNode1)
                    {
                        // A ParameterAddressSelector child describes an address that later
                        // OptionalParameter children can refer to by its Value text.
                        if (Equals(recordSetTransitionNodeAssociationNode?.Key, ParameterAddressSelector))
                        {
                            if (recordSetTransitionNodeAssociationNode?.AssociationNode1 != null)
                            {
                                // An unknown key breaks out of the child loop and marks the
                                // transition to be dropped.
                                if (recordSetTransitionNodeAssociationNode.AssociationNode1.Any(x =>
                                    !ParameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                                {
                                    recordSetTransitionNodeIsNotProcessed = true;
                                    break;
                                }
                            }

                            // Each of the four address parts is looked up separately. A duplicate
                            // key throws from SingleOrDefault, and a null child array leaves all
                            // four null.
                            var axisIdAssociationNode = recordSetTransitionNodeAssociationNode.AssociationNode1
                                ?.SingleOrDefault(x => x.Key == AxisId);
                            var idAssociationNode = recordSetTransitionNodeAssociationNode.AssociationNode1
                                ?.SingleOrDefault(x => x.Key == Id);
                            var indexerAssociationNode = recordSetTransitionNodeAssociationNode.AssociationNode1
                                ?.SingleOrDefault(x => x.Key == Indexer);
                            var listIndexerAssociationNode = recordSetTransitionNodeAssociationNode.AssociationNode1
                                ?.SingleOrDefault(x => x.Key == ListIndexer);

                            // All four parts must be present and parse as unsigned 32-bit
                            // integers. Otherwise only this selector is skipped and the other
                            // children are still processed. For example, AxisId "-1" or "abc"
                            // fails TryParse.
                            if (axisIdAssociationNode == null ||
                                idAssociationNode == null ||
                                indexerAssociationNode == null ||
                                listIndexerAssociationNode == null ||
                                !uint.TryParse(axisIdAssociationNode.Value, out var axisId) ||
                                !uint.TryParse(idAssociationNode.Value, out var id) ||
                                !uint.TryParse(indexerAssociationNode.Value, out var indexer) ||
                                !uint.TryParse(listIndexerAssociationNode.Value, out var listIndexer))
                            {
                                continue;
                            }

                            // The plain dereference is safe here because reaching this line
                            // implies AssociationNode1 was non-null, or the AxisId lookup above
                            // would have left a null node and continued.
                            var name = recordSetTransitionNodeAssociationNode.AssociationNode1
                                .SingleOrDefault(x => x.Key == Name)?.Value;

                            // The Name node's Id picks the translation entry for the name. A
                            // missing Name node gives 0.
                            var nameId = recordSetTransitionNodeAssociationNode.AssociationNode1
                                    .SingleOrDefault(x => x.Key == Name)?
                                    .Id ?? 0;

                            var descriptionString =
                                recordSetTransitionNodeAssociationNode.AssociationNode1.SingleOrDefault(x =>
                                    x.Key == Description)?.Value;

                            var descriptionId = recordSetTransitionNodeAssociationNode.AssociationNode1
                                    .SingleOrDefault(x => x.Key == Description)?
                                    .Id ?? 0;

                            // new StringBuilder treats a null string as empty, so a selector
                            // without Name or Description starts with an empty builder and still
                            // receives translations.
                            var nameBuilder = new StringBuilder(name);
                            var descriptionBuilder = new StringBuilder(descriptionString);

                            if (translationCsvInterpreterListForAssociationDefinition != null)
                            {
                                // One group per language. The first translation collection of that
                                // group supplies the list searched for both name and description.
                                foreach (var translation in translationCsvInterpreterListForAssociationDefinition)
                                {
                                    var translationList = translation.FirstOrDefault()?.FirstOrDefault()?.TranslationList;

                                    // Identifiers are matched by suffix ".{id}". With nameId 7,
                                    // "A12.7" matches but "A12.17" does not, because the dot has
                                    // to come right before the 7.
                                    var nameTranslation =
                                        translationList?.FirstOrDefault(x =>
                                            x.Identifier.EndsWith($".{nameId}"))?.Value;

                                    var descriptionTranslation =
                                        translationList?.FirstOrDefault(x =>
                                            x.Identifier.EndsWith($".{descriptionId}"))?.Value;

                                    // The language key and the found translation, which may be
                                    // null, are handed to AppendTranslationToBuilder, so the final
                                    // LocalizedString text is made from the XML text plus these
                                    // additions.
                                    nameBuilder.AppendTranslationToBuilder(translation.Key, nameTranslation);
                                    descriptionBuilder.AppendTranslationToBuilder(translation.Key, descriptionTranslation);
                                }
                            }

                            // The selector keeps the node's own Id and Value. The Value is the key
                            // that an OptionalParameter's ParameterAddressSelector text is
                            // compared against below.
                            addressSelectors.Add(new ParameterAddressSelectorDefinition(recordSetTransitionNodeAssociationNode.Id,
                                recordSetTransitionNodeAssociationNode.Value, axisId, id, indexer, listIndexer, (LocalizedString)nameBuilder.ToString(), nameId, (LocalizedString)descriptionBuilder.ToString(), descriptionId));
                        }

                        // An OptionalParameter child's Value is the numeric id of an existing
                        // parameter definition. The child nodes override or extend that definition
                        // for this transition.
                        if (Equals(recordSetTransitionNodeAssociationNode?.Key, OptionalParameter))
                        {
                            // Declared outside the visible branch, but they are only assigned and
                            // read inside it.
                            var parameterAddressSelectorValue = (string) null;
                            uint? nameId;
                            uint? descriptionId;

                            var additionalPropertyDefinitionAttributes =
                                new List<IPropertyDefinitionAttribute>();

                            if (recordSetTransitionNodeAssociationNode?.AssociationNode1 != null)
                            {
                                // Same strict rule as for selectors: an unknown key breaks the
                                // child loop and the whole transition is dropped.
                                if (recordSetTransitionNodeAssociationNode.AssociationNode1.Any(x =>
                                    !OptionalParameterContentNodeKeys.Contains(x.Key)))
                                {
                                    recordSetTransitionNodeIsNotProcessed = true;
                                    break;
                                }
                            }

                            // A non-numeric id, or an id the provider does not know, makes the
                            // parameter be ignored silently with no effect on the transition.
                            if (uint.TryParse(recordSetTransitionNodeAssociationNode?.Value,
                                out var optionalParameterId))
                            {
                                var optionalParameterDefinition =
                                    engpXmlInterpretedObjectProvider.GetParameterDefinition(
                                        optionalParameterId);

                                if (optionalParameterDefinition != null)
                                {
                                    var visible = recordSetTransitionNodeAssociationNode.AssociationNode1
                                        ?.SingleOrDefault(x => x.Key == Visible)?.Value;

                                    // Only a Visible text equal to "true" in any letter case
                                    // counts as true. A missing node, "1" or "yes" all give false.
                                    var visibleBooleanValue = visible != null &&
                                                              visible.ToLower() == bool.TrueString.ToLower();

                                    // Parameter id 1834 is never added as an optional parameter.
                                    // Its Visible flag becomes the transition's
                                    // defaultStopBehavior, and continue moves on to the next
                                    // child.
                                    if (optionalParameterId == 1834)
                                    {
                                        defaultStopBehavior = visibleBooleanValue;
                                        continue;
                                    }

                                    // Invisible optional parameters are dropped completely, so
                                    // only visible ones reach the definition list.
                                    if (visibleBooleanValue)
                                    {
                                        // When the XML gives no Name, the parameter definition's
                                        // own localized name is used as it is. Only an explicit
                                        // XML name gets a builder and translations further down.
                                        var name = (LocalizedString)(string)null;
                                        var temporaryName = recordSetTransitionNodeAssociationNode.AssociationNode1
                                            .SingleOrDefault(x => x.Key == Name)?.Value;
                                        nameId = recordSetTransitionNodeAssociationNode.AssociationNode1
                                            .SingleOrDefault(x => x.Key == Name)?.Id;
                                        
                                        if (temporaryName == null)
                                        {
                                            name = optionalParameterDefinition.Name;
                                        }

                                        // A missing Name node gives nameId 0. The same value is
                                        // passed to the constructor and used as the translation
                                        // suffix.
                                        if (nameId == null)
                                        {
                                            nameId = 0;
                                        }
                                        
                                        var optionalParameterDataTypeName = recordSetTransitionNodeAssociationNode.AssociationNode1
                                            .SingleOrDefault(x => x.Key == DataTypeName)?.Value;

                                        // An explicit DataTypeName replaces the parameter
                                        // definition's data type. Without one, the definition's
                                        // own type is used.
                                        var dataTypeDefinition =
                                            optionalParameterDataTypeName != null
                                                ? engpXmlInterpretedObjectProvider.GetDataTypeDefinition(
                                                    optionalParameterDataTypeName)
                                                : optionalParameterDefinition.DataTypeDefinition;

                                        // A named data type the provider cannot resolve skips only
                                        // this optional parameter, not the transition.
                                        if (optionalParameterDataTypeName != null && dataTypeDefinition == null)
                                        {
                                            continue;
                                        }

                                        var globalSelectedDataTypeDefinition =
                                            dataTypeDefinition as IUnionDataTypeDefinition;

                                        // For a union type, its DefaultContentType is recorded as
                                        // the globally selected content type of this parameter.
                                        if (globalSelectedDataTypeDefinition != null)
                                        {
                                            additionalPropertyDefinitionAttributes.Add(
                                                new GlobalSelectedDataTypeDefinitionAttribute(
                                                    globalSelectedDataTypeDefinition.DefaultContentType));
                                        }

                                        // The selector text is compared with the Value of
                                        // selectors collected earlier in this transition.
                                        // SingleOrDefault throws if two earlier selectors share
                                        // that Value, and a selector written after this parameter
                                        // is not found.
                                        parameterAddressSelectorValue =
                                            recordSetTransitionNodeAssociationNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;
                                        var parameterAddressSelectorDefinition =
                                            addressSelectors.SingleOrDefault(x =>
                                                Equals(x.Value, parameterAddressSelectorValue));

                                        if (parameterAddressSelectorDefinition != null)
                                        {
                                            additionalPropertyDefinitionAttributes.Add(
                                                new ParameterAddressSelectorDefinitionAttribute(
                                                    parameterAddressSelectorDefinition));
                                        }

                                        // Same fallback as the name: no XML Description means the
                                        // parameter definition's own description is kept without
                                        // translations.
                                        var description = (LocalizedString)(string)null;
                                        var temporaryDescription = recordSetTransitionNodeAssociationNode.AssociationNode1
                                            .SingleOrDefault(x => x.Key == Description)?.Value;
                                        descriptionId = recordSetTransitionNodeAssociationNode.AssociationNode1
                                            .SingleOrDefault(x => x.Key == Description)?.Id;
                                        
                                        if (temporaryDescription == null)
                                        {
                                            description = optionalParameterDefinition.Description;
                                        }

                                        if (descriptionId == null)
                                        {
                                            descriptionId = 0;
                                        }
                                        
                                        var physicalQuantitySymbol =
                                            recordSetTransitionNodeAssociationNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?
                                                .Value;

                                        // Without a PhysicalQuantitySymbol, the quantity comes
                                        // from the parameter definition's own
                                        // PhysicalQuantityDefinitionLinkAttribute, and
                                        // SingleOrDefault throws if there are two. With a symbol,
                                        // the quantity is looked up by that symbol.
                                        var physicalQuantityDefinition =
                                            physicalQuantitySymbol == null
                                                ? optionalParameterDefinition
                                                    .AdditionalPropertyDefinitionAttributes?.OfType<
                                                        PhysicalQuantityDefinitionLinkAttribute>()
                                                    .SingleOrDefault()?.PhysicalQuantityDefinition
                                                : engpXmlInterpretedObjectProvider
                                                    .GetPhysicalQuantityDefinition(physicalQuantitySymbol);

                                        // Every DefaultUnitSymbol child is collected. How many
                                        // there are, together with whether a quantity exists,
                                        // picks one of the two value branches below.
                                        var defaultUnitSymbolNodes = recordSetTransitionNodeAssociationNode
                                            .AssociationNode1.Where(x => x.Key == DefaultUnitSymbol)
                                            .ToList();

                                        // The data type's minimum, maximum and default value serve
                                        // as the default case for every value text parsed below.
                                        var defaultMinimum = DataTypeExtremaValueHelper
                                            .MinValueOfTypeDefinition(dataTypeDefinition);

                                        var defaultMaximum = DataTypeExtremaValueHelper
                                            .MaxValueOfTypeDefinition(dataTypeDefinition);

                                        var defaultDefaultValue = DataTypeExtremaValueHelper
                                            .DefaultValueOfTypeDefinition(dataTypeDefinition);

                                        // handles case of no plugin section
                                        if (defaultUnitSymbolNodes.Count == 1 &&
                                            physicalQuantityDefinition == null)
                                        {
                                            var firstDefaultUnit = defaultUnitSymbolNodes.First();
                                            // An empty DefaultUnitSymbol node, a foreign key, or a
                                            // non-blank unit symbol text in this unitless case
                                            // skips the whole optional parameter, not just the
                                            // value attributes.
                                            if (firstDefaultUnit.AssociationNode1 == null ||
                                                !firstDefaultUnit.AssociationNode1.Any())
                                            {
                                                continue;
                                            }

                                            if (firstDefaultUnit.AssociationNode1.Any(x =>
                                                !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) ||
                                                !string.IsNullOrWhiteSpace(firstDefaultUnit.Value))
                                            {
                                                continue;
                                            }

                                            // Each value text is passed through StringCleanup
                                            // before ParseValue, which also gets the type's value
                                            // as its default case.
                                            var defaultValueString = firstDefaultUnit.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                            var defaultValueDefaultCase = defaultDefaultValue;
                                            var defaultValue =
                                                DeviceXmlInterpreterXSD0_15.StringCleanup(defaultValueString);

                                            var minimumValueString = firstDefaultUnit.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                            var defaultMinimumDefaultCase = defaultMinimum;
                                            var minimumValue =
                                                DeviceXmlInterpreterXSD0_15.StringCleanup(minimumValueString);

                                            var maximumValueString = firstDefaultUnit.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                            var defaultMaximumDefaultCase = defaultMaximum;
                                            var maximumValue =
                                                DeviceXmlInterpreterXSD0_15.StringCleanup(maximumValueString);

                                            // One default value attribute and one min/max limits
                                            // attribute, both tagged with the data type's Type,
                                            // are added for the unitless case.
                                            additionalPropertyDefinitionAttributes.Add(
                                                new DefaultValueDefinitionAttribute(dataTypeDefinition.Type,
                                                    DeviceXmlInterpreterXSD0_15.ParseValue(dataTypeDefinition,
                                                        defaultValue, defaultValueDefaultCase)));
                                            additionalPropertyDefinitionAttributes.Add(
                                                new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
                                                    DeviceXmlInterpreterXSD0_15.ParseValue(dataTypeDefinition,
                                                        minimumValue, defaultMinimumDefaultCase),
                                                    DeviceXmlInterpreterXSD0_15.ParseValue(dataTypeDefinition,
                                                        maximumValue, defaultMaximumDefaultCase)));
                                        }

                                        // With a quantity, the parameter is linked to it and the
                                        // first unit of the quantity becomes the globally selected
                                        // unit. This happens even when there are no
                                        // DefaultUnitSymbol nodes.
                                        if (physicalQuantityDefinition != null)
                                        {
                                            additionalPropertyDefinitionAttributes.Add(
                                                new PhysicalQuantityDefinitionLinkAttribute(
                                                    physicalQuantityDefinition));

                                            additionalPropertyDefinitionAttributes.Add(
                                                new GlobalSelectedUnitDefinitionAttribute(
                                                    physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(),
                                                    null));

                                            // Per-unit defaults and limits are built only when at
                                            // least one DefaultUnitSymbol node exists.
                                            if (defaultUnitSymbolNodes.Count > 0)
                                            {
                                                var defaultValueDictionary =
                                                    new Dictionary<IPhysicalUnitDefinition,
                                                        DefaultValueDefinitionAttribute>();

                                                var scalarValueLimitsDefinitionDictionary =
                                                    new Dictionary<IPhysicalUnitDefinition,
                                                        ScalarValueLimitsDefinitionAttribute>();

                                                foreach (var defaultUnitSymbolNode in defaultUnitSymbolNodes)
                                                {
                                                    // The unit is found by comparing the node's text
                                                    // with each unit symbol's default-language text. An
                                                    // unknown symbol skips this node only.
                                                    var physicalUnitDefinition =
                                                        physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(x =>
                                                            Equals(x.Symbol.DefaultValue,
                                                                defaultUnitSymbolNode.Value));

                                                    // A node without children, or with a foreign key,
                                                    // adds nothing for its unit, while the other unit
                                                    // nodes are still processed.
                                                    if (defaultUnitSymbolNode.AssociationNode1 != null &&
                                                        defaultUnitSymbolNode.AssociationNode1.Any())
                                                    {
                                                        if (!defaultUnitSymbolNode.AssociationNode1.Any(x =>
                                                            !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) &&
                                                            physicalUnitDefinition != null)
                                                        {
                                                            var defaultValueString = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => 
                                                                x.Key == DefaultValue)?.Value;
                                                            // These default cases are declared inside the loop
                                                            // and reset from the type extrema, so a value parsed
                                                            // for one unit never becomes the default case of the
                                                            // next unit.
                                                            var defaultValueDefaultCase = defaultDefaultValue;
                                                            var defaultValue =
                                                                DeviceXmlInterpreterXSD0_15.StringCleanup(
                                                                    defaultValueString);

                                                            var minimumValueString = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x =>
                                                                x.Key == MinimumValue)?.Value;
                                                            var defaultMinimumDefaultCase = defaultMinimum;
                                                            var minimumValue =
                                                                DeviceXmlInterpreterXSD0_15.StringCleanup(
                                                                    minimumValueString);

                                                            var maximumValueString = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x =>
                                                                x.Key == MaximumValue)?.Value;
                                                            var defaultMaximumDefaultCase = defaultMaximum;
                                                            var maximumValue =
                                                                DeviceXmlInterpreterXSD0_15.StringCleanup(
                                                                    maximumValueString);

                                                            // Each text is parsed once into its default case
                                                            // variable and then parsed again below with that
                                                            // result as default case, so both calls see the same
                                                            // cleaned text.
                                                            defaultMinimumDefaultCase = DeviceXmlInterpreterXSD0_15.ParseValue(dataTypeDefinition,
                                                                minimumValue, defaultMinimumDefaultCase);
                                                            defaultMaximumDefaultCase = DeviceXmlInterpreterXSD0_15.ParseValue(dataTypeDefinition,
                                                                maximumValue, defaultMaximumDefaultCase);
                                                            defaultValueDefaultCase = DeviceXmlInterpreterXSD0_15.ParseValue(dataTypeDefinition,
                                                                defaultValue, defaultValueDefaultCase);

                                                            // Dictionary.Add throws ArgumentException when two
                                                            // DefaultUnitSymbol nodes resolve to the same unit,
                                                            // for example the same symbol written twice.
                                                            defaultValueDictionary.Add(physicalUnitDefinition,
                                                                new DefaultValueDefinitionAttribute(
                                                                    dataTypeDefinition.Type,
                                                                    DeviceXmlInterpreterXSD0_15.ParseValue(dataTypeDefinition,
                                                                        defaultValue, defaultValueDefaultCase)));

                                                            scalarValueLimitsDefinitionDictionary.Add(
                                                                physicalUnitDefinition,
                                                                new ScalarValueLimitsDefinitionAttribute(
                                                                    dataTypeDefinition.Type,
                                                                    DeviceXmlInterpreterXSD0_15.ParseValue(dataTypeDefinition,
                                                                        minimumValue, defaultMinimumDefaultCase),
                                                                    DeviceXmlInterpreterXSD0_15.ParseValue(dataTypeDefinition,
                                                                        maximumValue, defaultMaximumDefaultCase)));
                                                        }
                                                    }
                                                }

                                                // Both per-unit attributes are added even if every
                                                // unit node was rejected, in which case they carry
                                                // empty dictionaries.
                                                additionalPropertyDefinitionAttributes.Add(
                                                    new ScalarQuantityDefaultValueDefinitionAttribute(
                                                        dataTypeDefinition.Type, defaultValueDictionary));

                                                additionalPropertyDefinitionAttributes.Add(
                                                    new ScalarQuantityValueLimitsDefinitionAttribute(
                                                        dataTypeDefinition.Type,
                                                        scalarValueLimitsDefinitionDictionary));
                                            }
                                        }

                                        // The four parts of a parameter reference for the default
                                        // value are read as text. All four must be present for the
                                        // reference to be built.
                                        var defaultParameterAxis = recordSetTransitionNodeAssociationNode.AssociationNode1
                                            .SingleOrDefault(x => x.Key == DefaultParameterAxis)?.Value;
                                        
                                        var defaultParameterDataId = recordSetTransitionNodeAssociationNode.AssociationNode1
                                            .SingleOrDefault(x => x.Key == DefaultParameterDataId)?.Value;
                                        
                                        var defaultParameterInstanceNumber = recordSetTransitionNodeAssociationNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == DefaultParameterInstanceNumber)?.Value;
                                        
                                        var defaultParameterArrayIndex = recordSetTransitionNodeAssociationNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == DefaultParameterArrayIndex)?.Value;

                                        // Axis, instance number and array index must fit an
                                        // unsigned 16-bit value, and the data id an unsigned
                                        // 32-bit value. For example, axis "70000" exceeds 65535
                                        // and no default reference attribute is added.
                                        if (ushort.TryParse(defaultParameterAxis, out var axis) &&
                                            uint.TryParse(defaultParameterDataId, out var dataId) &&
                                            ushort.TryParse(defaultParameterInstanceNumber,
                                                out var instanceNumber) &&
                                            ushort.TryParse(defaultParameterArrayIndex, out var arrayIndex))
                                        {
                                            additionalPropertyDefinitionAttributes.Add(
                                                new ReferencedParameterDefaultValueDefinitionAttribute(
                                                    DeviceXmlInterpreter.CreateParameterAddress(
                                                        dataTypeDefinition,
                                                        axis, dataId,
                                                        instanceNumber, arrayIndex)));
                                        }

                                        var minimumParameterAxis = recordSetTransitionNodeAssociationNode.AssociationNode1
                                            .SingleOrDefault(x => x.Key == MinimumParameterAxis)?.Value;
                                        var minimumParameterDataId = recordSetTransitionNodeAssociationNode.AssociationNode1
                                            .SingleOrDefault(x => x.Key == MinimumParameterDataId)?.Value;
                                        var minimumParameterInstanceNumber = recordSetTransitionNodeAssociationNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == MinimumParameterInstanceNumber)?.Value;
                                        var minimumParameterArrayIndex = recordSetTransitionNodeAssociationNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == MinimumParameterArrayIndex)?.Value;
                                        // Stays null unless all four minimum parts parse with the
                                        // same widths as the default reference.
                                        IParameterAddress minimumParameterAddress = null;
                                        if (ushort.TryParse(minimumParameterAxis, out var minimumAxis) &&
                                            uint.TryParse(minimumParameterDataId, out var minimumDataId) &&
                                            ushort.TryParse(minimumParameterInstanceNumber,
                                                out var minimumInstanceNumber) &&
                                            ushort.TryParse(minimumParameterArrayIndex,
                                                out var minimumArrayIndex))
                                        {
                                            minimumParameterAddress =
                                                DeviceXmlInterpreter.CreateParameterAddress(
                                                    dataTypeDefinition,
                                                    minimumAxis, minimumDataId, minimumInstanceNumber,
                                                    minimumArrayIndex);
                                        }

                                        var maximumParameterAxis = recordSetTransitionNodeAssociationNode.AssociationNode1
                                            .SingleOrDefault(x => x.Key == MaximumParameterAxis)?.Value;
                                        var maximumParameterDataId = recordSetTransitionNodeAssociationNode.AssociationNode1
                                            .SingleOrDefault(x => x.Key == MaximumParameterDataId)?.Value;
                                        var maximumParameterInstanceNumber = recordSetTransitionNodeAssociationNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == MaximumParameterInstanceNumber)?.Value;
                                        var maximumParameterArrayIndex = recordSetTransitionNodeAssociationNode.AssociationNode1
                                                .SingleOrDefault(x => x.Key == MaximumParameterArrayIndex)?.Value;

                                        // Built the same way as the minimum address and
                                        // independent of it, so one limit can be present without
                                        // the other.
                                        IParameterAddress maximumParameterAddress = null;
                                        if (ushort.TryParse(maximumParameterAxis, out var maximumAxis) &&
                                            uint.TryParse(maximumParameterDataId, out var maximumDataId) &&
                                            ushort.TryParse(maximumParameterInstanceNumber,
                                                out var maximumInstanceNumber) &&
                                            ushort.TryParse(maximumParameterArrayIndex,
                                                out var maximumArrayIndex))
                                        {
                                            maximumParameterAddress =
                                                DeviceXmlInterpreter.CreateParameterAddress(
                                                    dataTypeDefinition,
                                                    maximumAxis, maximumDataId, maximumInstanceNumber,
                                                    maximumArrayIndex);
                                        }

                                        // A single limits attribute holds both references, and the
                                        // one that was not built is passed as null.
                                        if (minimumParameterAddress != null || maximumParameterAddress != null)
                                        {
                                            additionalPropertyDefinitionAttributes.Add(
                                                new ReferencedParameterValueLimitsDefinitionAttribute(
                                                    minimumParameterAddress, maximumParameterAddress));
                                        }

                                        var refusePluginMinimumValue = recordSetTransitionNodeAssociationNode
                                            .AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMinimumValue)
                                            ?.Value;

                                        var refusePluginMaximumValue = recordSetTransitionNodeAssociationNode
                                            .AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMaximumValue)
                                            ?.Value;

                                        // The flags attribute is added only if at least one flag
                                        // node exists. Each flag is true only for the text "true"
                                        // in any letter case, so minimum "True" with no maximum
                                        // node gives (true, false).
                                        if (refusePluginMinimumValue != null || refusePluginMaximumValue != null)
                                        {
                                            var refusePluginMinimumValueBooleanValue =
                                                refusePluginMinimumValue != null &&
                                                refusePluginMinimumValue.ToLower() ==
                                                bool.TrueString.ToLower();

                                            var refusePluginMaximumValueBooleanValue =
                                                refusePluginMaximumValue != null &&
                                                refusePluginMaximumValue.ToLower() ==
                                                bool.TrueString.ToLower();

                                            additionalPropertyDefinitionAttributes.Add(new RefusePluginExtremaFlagsDefinitionAttribute(
                                                refusePluginMinimumValueBooleanValue,
                                                refusePluginMaximumValueBooleanValue));
                                        }

                                        // A builder exists only when the XML gave its own text. A
                                        // definition-supplied name or description is never
                                        // combined with CSV translations.
                                        StringBuilder nameBuilder = null;
                                        if (name == (LocalizedString)(string)null)
                                        {
                                            nameBuilder = new StringBuilder(temporaryName);
                                        }

                                        StringBuilder descriptionBuilder = null;
                                        if (description == (LocalizedString)(string)null)
                                        {
                                            descriptionBuilder = new StringBuilder(temporaryDescription);
                                        }

                                        if (translationCsvInterpreterListForAssociationDefinition != null)
                                        {
                                            foreach (var translation in
                                                translationCsvInterpreterListForAssociationDefinition)
                                            {
                                                // Same lookup as for selectors: the first
                                                // translation collection of each language group,
                                                // searched by the ".{id}" suffix of nameId or
                                                // descriptionId.
                                                var translationList = translation.FirstOrDefault()?.FirstOrDefault()?.TranslationList;

                                                var nameTranslation =
                                                    translationList?.FirstOrDefault(x =>
                                                        x.Identifier.EndsWith($".{nameId}"))?.Value;

                                                var descriptionTranslation =
                                                    translationList?.FirstOrDefault(x =>
                                                        x.Identifier.EndsWith($".{descriptionId}"))?.Value;

                                                if (nameBuilder != null)
                                                    nameBuilder.AppendTranslationToBuilder(translation.Key,
                                                        nameTranslation);

                                                if (descriptionBuilder != null)
                                                    descriptionBuilder.AppendTranslationToBuilder(translation.Key,
                                                        descriptionTranslation);
                                            }
                                        }

                                        // Only names and descriptions built from XML text are
                                        // replaced, and the definition-supplied values pass
                                        // through unchanged.
                                        if (nameBuilder != null)
                                            name = (LocalizedString)nameBuilder.ToString();

                                        if (descriptionBuilder != null)
                                            description = (LocalizedString)descriptionBuilder.ToString();

                                        // The parameter's address wraps the OptionalParameter
                                        // node's own Id, and the attributes collected above are
                                        // passed on in the order they were added.
                                        optionalParameters.Add(
                                            new AssociationParameterDefinition(
                                                new EngpXmlAssociationParameterAddress(
                                                    recordSetTransitionNodeAssociationNode.Id),
                                                optionalParameterId, dataTypeDefinition, name, nameId.GetValueOrDefault(), description, descriptionId.GetValueOrDefault(),
                                                additionalPropertyDefinitionAttributes));
                                    }
                                }
                            }
                        }
                    }
                }

                // A whitelist failure in any child discards everything gathered for this
                // transition, and the loop moves on to the next Value node.
                if (recordSetTransitionNodeIsNotProcessed)
                {
                    continue;
                }

                // The transition keeps its node Id, the enum type, the matched behaviour, which
                // may be null, the stop flag and both collected lists.
                definitions.Add(new RecordSetTransitionDefinition(recordSetTransitionNode.Id,
                    recordSetBehaviorEnumDataTypeDefinition, recordSetBehavior,
                    defaultStopBehavior, optionalParameters, addressSelectors));
            }

            // Once the root checks have passed, a definition is always returned, even if every
            // transition was skipped and the list is empty.
            return new RecordSetTransitionsDefinition(association.Id, definitions);
        }
    }
}
