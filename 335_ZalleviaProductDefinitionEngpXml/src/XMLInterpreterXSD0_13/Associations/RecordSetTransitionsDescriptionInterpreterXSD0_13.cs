/*
 * Turns one association node tree into a RecordSetTransitionsDefinition, resolving data types,
 * parameters and physical quantities through the shared EngpXmlInterpretedObjectProvider and
 * taking localized texts from the translation CSV results. CreateAssociation walks the tree
 * top-down: the root names an enum data type, each Value child becomes one transition whose
 * content is the matching enum entry, and each transition's children are read as parameter address
 * selectors or optional parameters. Selectors are gathered into a list as they appear, and later
 * optional parameters of the same transition look them up by value, so node order matters. Key
 * whitelists at the bottom reject unknown child keys at each level, and the scope of what is
 * dropped grows from one unit entry up to the whole association. Value parsing and address
 * creation are left to DeviceXmlInterpreterXSD0_13 and XMLInterpreterBase.DeviceXmlInterpreter.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13.Associations
{
    /// <summary>
    /// Stateless interpreter: the only shared data are the static key whitelists below, and every
    /// call to CreateAssociation builds its result from the arguments alone.
    /// </summary>
    internal class RecordSetTransitionsDescriptionInterpreterXSD0_13 : RecordSetTransitionsDescriptionInterpreterBase
    {
        /// <summary>
        /// Returns null when the association is absent, has another name, carries an unknown root
        /// key, or does not name a known enum data type. Otherwise it always returns a definition,
        /// possibly with an empty transition list, because transitions that fail a check are
        /// dropped one by one instead of failing the whole association.
        /// </summary>
        public static AssociationDefinition? CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition? association, IReadOnlyList<ITranslationCsvInterpretationResult>? translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // Both a missing node array and a name other than the base-class AssociationName end
            // here, before any lookup is done.
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }
            // One root child whose key is not in RootContentNodeKeys rejects the entire
            // association, not just that child.
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }
            // SingleOrDefault yields null when no DataTypeName node exists but throws if there are
            // two of them, so a duplicate stops the whole call instead of returning null.
            string? dataTypeName = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            // The "as" cast turns a known but non-enum data type into null, so only enum types
            // pass; a missing name passes null to the provider.
            IEnumDataTypeDefinition? dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) as IEnumDataTypeDefinition;
            if (dataTypeDefinition == null)
            {
                return null;
            }
            // Only transitions that survive every check below reach this list, which keeps the
            // order of the Value nodes.
            List<RecordSetTransitionDefinition> recordSetTransitions = new List<RecordSetTransitionDefinition>();
            // Only children keyed Value become transitions; the DataTypeName child was already
            // used above and is skipped here.
            foreach (AssociationNode recordSetTransitionNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // A transition node with no children is still accepted and yields a transition
                // with no optional parameters or selectors.
                if (recordSetTransitionNode?.AssociationNode1?.Length > 0)
                {
                    //Check if contains invalid subnodes
                    if (recordSetTransitionNode.AssociationNode1.Any(x => !RecordSetTransitionNodeKeys.Contains(x.Key)))
                    {
                        // An unknown key directly under a transition drops only that transition;
                        // the other transitions are still read.
                        continue;
                    }
                }
                // Stays false unless the special parameter handled further down sets it, so a
                // transition without that parameter is never the default.
                bool isDefault = false;
                // Matches by the default value of each enum entry's localized name against the
                // transition node's text. When no entry matches, content stays null and the
                // transition is still added with null content.
                EnumEntry? content = dataTypeDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == recordSetTransitionNode.Value);
                // Both lists are filled in node order while the content nodes are read; the
                // selector list is also searched by later optional parameters of this transition.
                List<AssociationParameterDefinition> optionalParameters = new List<AssociationParameterDefinition>();
                List<ParameterAddressSelectorDefinition> parameterAddressSelectors = new List<ParameterAddressSelectorDefinition>();
                // Set when a selector or optional parameter holds an unknown child key. The loop
                // is then left at once and the whole transition is dropped below.
                bool invalidDefinition = false;
                if (recordSetTransitionNode?.AssociationNode1 != null)
                {
                    // Groups the association-level translation entries, found under the key "A"
                    // plus the association id, by language. For example, id 7 reads
                    // AssociationTranslations["A7"] from each translation result. This lookup is
                    // built once per transition and reused for the selectors and optional
                    // parameters.
                    ILookup<string, IEnumerable<AssociationDefinitionTranslationItem>>? parentTranslationNames = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.AssociationTranslations[$"A{association.Id}"]);
                    // Each content node is checked against both keys in turn; a "continue" inside
                    // this loop skips only the current content node, while a "break" ends reading
                    // of the whole transition.
                    foreach (AssociationNode recordSetTransitionContentNode in recordSetTransitionNode.AssociationNode1)
                    {
                        //Reading ParameterAddressSelector
                        if (Equals(recordSetTransitionContentNode?.Key, ParameterAddressSelector))
                        {
                            // Selectors with no child nodes pass this check but then fail the
                            // required-field test below and are skipped.
                            if (recordSetTransitionContentNode?.AssociationNode1 != null)
                            {
                                if (recordSetTransitionContentNode.AssociationNode1.Any(x => !ParameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                                {
                                    invalidDefinition = true;
                                    break;
                                }
                            }
                            // All four numeric fields are required; a duplicate of any key makes
                            // SingleOrDefault throw rather than skip.
                            AssociationNode? xNode = recordSetTransitionContentNode.AssociationNode1?.SingleOrDefault(x => x.Key == AxisId);
                            AssociationNode? idNode = recordSetTransitionContentNode.AssociationNode1?.SingleOrDefault(x => x.Key == Id);
                            AssociationNode? indexerNode = recordSetTransitionContentNode.AssociationNode1?.SingleOrDefault(x => x.Key == Indexer);
                            AssociationNode? listIndexerNode = recordSetTransitionContentNode.AssociationNode1?.SingleOrDefault(x => x.Key == ListIndexer);

                            // Each of the four fields must parse as an unsigned 32-bit integer;
                            // "-1" or "abc" in any of them drops this selector only, not the
                            // transition.
                            if (xNode == null || idNode == null || indexerNode == null || listIndexerNode == null || !uint.TryParse(xNode.Value, out uint axisId) || !uint.TryParse(idNode.Value, out uint id) ||
                                !uint.TryParse(indexerNode.Value, out uint indexer) || !uint.TryParse(listIndexerNode.Value, out uint listIndexer))
                            {
                                continue;
                            }
                            // Name and Description are optional. A missing node gives a null text
                            // and an id of 0, and the id is then the suffix used to find
                            // translations.
                            string? name = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                            uint nameId = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id ?? 0u;

                            string? description = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                            uint descriptionId = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id ?? 0u;

                            // StringBuilder accepts a null start string as empty, so a selector
                            // without a Name still gets an untranslated text built from nothing
                            // plus the translations appended below.
                            StringBuilder nameBuilder = new StringBuilder(name);
                            StringBuilder descriptionBuilder = new StringBuilder(description);
                            if (parentTranslationNames != null)
                            {
                                foreach (IGrouping<string, IEnumerable<AssociationDefinitionTranslationItem>>? language in parentTranslationNames)
                                {
                                    // Only the first translation result's first item is read for
                                    // each language, so further results of the same language add
                                    // nothing.
                                    List<AssociationTranslationItem>? translations = language.FirstOrDefault()?.FirstOrDefault()?.TranslationList;
                                    // The dot in the suffix keeps ids apart: for nameId 12, an
                                    // identifier "A7.12" matches while "A7.112" does not, since it
                                    // ends in ".112". With the id fallback of 0, the search is for
                                    // ".0".
                                    string? nameTranslation = translations?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                    string? descriptionTranslation = translations?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;
                                    LocalizedStringHelper.AppendTranslationToBuilder(nameBuilder, language.Key, nameTranslation);
                                    LocalizedStringHelper.AppendTranslationToBuilder(descriptionBuilder, language.Key, descriptionTranslation);
                                }
                            }
                            // The selector's own node value is stored as its lookup key; optional
                            // parameters that follow in the same transition refer to a selector by
                            // this value.
                            parameterAddressSelectors.Add(new ParameterAddressSelectorDefinition(recordSetTransitionContentNode.Id, recordSetTransitionContentNode.Value!, axisId, id, indexer, listIndexer, (LocalizedString)nameBuilder.ToString(), nameId, (LocalizedString)descriptionBuilder.ToString(), descriptionId));
                        }
                        //Reading OptionalParameter
                        if (Equals(recordSetTransitionContentNode?.Key, OptionalParameter))
                        {
                            // These three are assigned only on the visible path; the compiler's
                            // definite-assignment rules allow this because they are read only
                            // there.
                            string? parameterAddressSelectorValue;
                            uint? nameId;
                            uint? descriptionId;
                            // Collects every extra attribute for this one optional parameter; it
                            // is passed to the AssociationParameterDefinition at the end of the
                            // visible path.
                            List<IPropertyDefinitionAttribute> additionalAttributes = new List<IPropertyDefinitionAttribute>();
                            if (recordSetTransitionContentNode?.AssociationNode1 != null)
                            {
                                // As with selectors, an unknown key under an optional parameter
                                // invalidates the whole transition, not just this parameter.
                                if (recordSetTransitionContentNode.AssociationNode1.Any(x => !OptionalParameterContentNodeKeys.Contains(x.Key)))
                                {
                                    invalidDefinition = true;
                                    break;
                                }
                            }
                            // The node's own text is the global parameter id. Text that is not an
                            // unsigned integer, or an id that the provider does not know, leaves
                            // the node ignored without marking the transition invalid.
                            if (uint.TryParse(recordSetTransitionContentNode?.Value, out uint globalParameterId))
                            {
                                IParameterDefinition? parameterDefinition = engpXmlInterpretedObjectProvider.GetParameterDefinition(globalParameterId);
                                if (parameterDefinition != null)
                                {
                                    //Check if visible and needs to be added
                                    string? parameterVisible = recordSetTransitionContentNode.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)?.Value;
                                    // Comparison is case-insensitive against "true", so "True" and
                                    // "TRUE" count as visible; a missing Visible node or any other
                                    // text means not visible.
                                    bool isParameterVisible = parameterVisible != null && parameterVisible.ToLower() == bool.TrueString.ToLower();
                                    //Parameter 1834 only sets the default flag of the transition and is not added.
                                    if (globalParameterId == 1834u)
                                    {
                                        // The flag follows the Visible value, so an invisible node
                                        // of this id sets it to false. If several such nodes
                                        // appear, the last one wins. The flag is reached only when
                                        // the provider knows this id.
                                        isDefault = isParameterVisible;
                                        continue;
                                    }
                                    if (isParameterVisible)
                                    {
                                        // A null LocalizedString here marks "no name yet". Further
                                        // down it decides whether a builder with node text and
                                        // translations is needed or whether the parameter
                                        // definition's own name is used unchanged.
                                        LocalizedString name = (LocalizedString)(string?)null;
                                        string? parameterName = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                        // The node's element id is kept as the translation key
                                        // even when the Name node has no text.
                                        nameId = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id;
                                        //Check if parameter definition name can over written by added node name
                                        if (parameterName == null)
                                        {
                                            // Without a Name node the parameter definition's name
                                            // is taken as it is, and no translations from this
                                            // association are added to it later.
                                            name = parameterDefinition.Name;
                                        }
                                        if (nameId == null)
                                        {
                                            // Falls back to 0 so the later nameId.Value cannot
                                            // throw; the translation search then looks for the
                                            // ".0" suffix.
                                            nameId = 0;
                                        }
                                        string? customDataTypeName = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == DataTypeName)?.Value;

                                        // A "DataTypeName" on the node replaces the parameter's
                                        // own data type for this transition. An unknown name
                                        // skips the optional parameter.
                                        IDataTypeDefinition dataType = customDataTypeName != null ? engpXmlInterpretedObjectProvider.GetDataTypeDefinition(customDataTypeName) : parameterDefinition.DataTypeDefinition;
                                        // The provider result is not checked for null by the
                                        // compiler because it is declared non-nullable; this test
                                        // covers an unknown custom name.
                                        if (dataType == null)
                                        {
                                            continue;
                                        }
                                        // For a union data type, the union's default content type
                                        // is recorded as the selected type of this parameter.
                                        if (dataType is IUnionDataTypeDefinition union)
                                        {
                                            additionalAttributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(union.DefaultContentType));
                                        }

                                        // The reference is made by the selector's node value.
                                        // Because only selectors read so far are in the list, a
                                        // selector placed after this optional parameter is not
                                        // found and no attribute is added. Two selectors with the
                                        // same value make SingleOrDefault throw.
                                        parameterAddressSelectorValue = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;
                                        ParameterAddressSelectorDefinition? parameterAddressSelector = parameterAddressSelectors.SingleOrDefault(x => Equals(x.Value, parameterAddressSelectorValue));
                                        if (parameterAddressSelector != null)
                                        {
                                            additionalAttributes.Add(new ParameterAddressSelectorDefinitionAttribute(parameterAddressSelector));
                                        }

                                        //Check if description can over written by added node description
                                        LocalizedString description = (LocalizedString)(string?)null;
                                        // Same pattern as the name: a Description node keeps
                                        // description null so it is rebuilt from node text and
                                        // translations; without one, the definition's description
                                        // is used.
                                        string? parameterDescription = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                                        descriptionId = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id;
                                        if (parameterDescription == null)
                                        {
                                            description = parameterDefinition.Description;
                                        }
                                        if (descriptionId == null)
                                        {
                                            // Falls back to 0 so descriptionId.Value is defined
                                            // when the parameter is created.
                                            descriptionId = 0;
                                        }

                                        // A PhysicalQuantitySymbol node takes precedence over the
                                        // quantity linked in the parameter definition.
                                        string? physicalQuantitySymbol = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;
                                        //Check if physical of definition symbol can over written by added node symbol
                                        IPhysicalQuantityDefinition? physicalQuantityDefinition = physicalQuantitySymbol == null ? parameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().SingleOrDefault()?.PhysicalQuantityDefinition :
                                            engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(physicalQuantitySymbol);

                                        // All DefaultUnitSymbol children are gathered; how many
                                        // there are, and whether a physical quantity exists,
                                        // decide which branch below reads them.
                                        List<AssociationNode> defaultUnitSymbols = recordSetTransitionContentNode.AssociationNode1
                                            .Where(x => x.Key == DefaultUnitSymbol).ToList();
                                        // The data type's own minimum, maximum and default are
                                        // computed once and passed as the third argument of every
                                        // ParseValue call for this parameter.
                                        object? minParameterTypeDefinition = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataType);
                                        object? maxParameterTypeDefinition = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataType);
                                        object? defaultParameterTypeDefinition = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(dataType);
                                        // Unitless case: exactly one DefaultUnitSymbol and no
                                        // physical quantity. Two or more such nodes without a
                                        // quantity add no default or limits at all.
                                        if (defaultUnitSymbols.Count == 1 && physicalQuantityDefinition == null)
                                        {
                                            AssociationNode defaultUnitSymbolNode = defaultUnitSymbols.First();
                                            // A DefaultUnitSymbol without child nodes drops the
                                            // whole optional parameter here, unlike the per-unit
                                            // branch below, which only skips that entry.
                                            if (defaultUnitSymbolNode.AssociationNode1 == null || !defaultUnitSymbolNode.AssociationNode1.Any())
                                            {
                                                continue;
                                            }
                                            // In the unitless case the node must carry no symbol
                                            // text of its own; a node with a symbol such as "V"
                                            // but no physical quantity drops the optional
                                            // parameter.
                                            if (defaultUnitSymbolNode.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)) || !string.IsNullOrWhiteSpace(defaultUnitSymbolNode.Value))
                                            {
                                                continue;
                                            }
                                            // Each missing value child gives null to
                                            // StringCleanup. For example, DefaultValue "5" with
                                            // MinimumValue "0" and no MaximumValue gives a default
                                            // of 5, a minimum of 0, and the type's maximum handed
                                            // to ParseValue for the upper limit.
                                            string? defValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                            KeyValuePair<NumberType, string> parsedDefValue = DeviceXmlInterpreterXSD0_13.StringCleanup(defValue);
                                            object? minTypeDefinition = minParameterTypeDefinition;
                                            string? minValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                            KeyValuePair<NumberType, string> parsedMinValue = DeviceXmlInterpreterXSD0_13.StringCleanup(minValue);
                                            object? maxTypeDefinition = maxParameterTypeDefinition;
                                            string? maxValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                            KeyValuePair<NumberType, string> parsedMaxValue = DeviceXmlInterpreterXSD0_13.StringCleanup(maxValue);
                                            // Both attributes are built from the data type of this
                                            // transition, so a custom DataTypeName also governs
                                            // how these texts are parsed.
                                            additionalAttributes.Add(new DefaultValueDefinitionAttribute(dataType.Type, DeviceXmlInterpreterXSD0_13.ParseValue(dataType, parsedDefValue, defaultParameterTypeDefinition)));
                                            additionalAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataType.Type, DeviceXmlInterpreterXSD0_13.ParseValue(dataType, parsedMinValue, minTypeDefinition), DeviceXmlInterpreterXSD0_13.ParseValue(dataType, parsedMaxValue, maxTypeDefinition)));
                                        }
                                        // This branch runs even if the unitless branch ran; it
                                        // cannot, though, since that one requires a null quantity.
                                        if (physicalQuantityDefinition != null)
                                        {
                                            additionalAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));
                                            //Per unit symbol the default value and the limits are collected so the matching values can be selected later.
                                            additionalAttributes.Add(new GlobalSelectedUnitDefinitionAttribute(physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(), null));
                                            // The two per-unit dictionaries are added whenever at
                                            // least one DefaultUnitSymbol exists, even if no entry
                                            // survives the checks and both stay empty.
                                            if (defaultUnitSymbols.Count > 0)
                                            {
                                                Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute> unitDefaultValues = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                                                Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute> unitScalarValues = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

                                                // Every symbol node is matched to a unit of the
                                                // quantity by comparing the node text with the unit
                                                // symbol's default value.
                                                foreach (AssociationNode defaultUnitSymbolNode in defaultUnitSymbols)
                                                {
                                                    IPhysicalUnitDefinition? unitDefinition = physicalQuantityDefinition.UnitDefinitions.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, defaultUnitSymbolNode.Value));
                                                    // Nodes without children, with an unknown child key,
                                                    // or with a symbol the quantity does not define are
                                                    // skipped one by one, and the optional parameter is
                                                    // still created.
                                                    if (defaultUnitSymbolNode.AssociationNode1 != null && defaultUnitSymbolNode.AssociationNode1.Any())
                                                    {
                                                        if (!defaultUnitSymbolNode.AssociationNode1.Any(x => !DefaultUnitSymbolContentNodeKeys.Contains(x.Key)))
                                                        {
                                                            if (unitDefinition != null)
                                                            {
                                                                // Each unit starts again from the type's extrema, so
                                                                // a missing value in one unit's node does not carry
                                                                // over a value from another unit.
                                                                string? defValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                                                object? defTypeDefinition = defaultParameterTypeDefinition;
                                                                object? minTypeDefinition = minParameterTypeDefinition;
                                                                KeyValuePair<NumberType, string> parsedDefValue = DeviceXmlInterpreterXSD0_13.StringCleanup(defValue);
                                                                string? minValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                                                object? maxTypeDefinition = maxParameterTypeDefinition;
                                                                KeyValuePair<NumberType, string> parsedMinValue = DeviceXmlInterpreterXSD0_13.StringCleanup(minValue);
                                                                string? maxValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                                                KeyValuePair<NumberType, string> parsedMaxValue = DeviceXmlInterpreterXSD0_13.StringCleanup(maxValue);
                                                                minTypeDefinition = DeviceXmlInterpreterXSD0_13.ParseValue(dataType, parsedMinValue, minTypeDefinition);
                                                                maxTypeDefinition = DeviceXmlInterpreterXSD0_13.ParseValue(dataType, parsedMaxValue, maxTypeDefinition);
                                                                defTypeDefinition = DeviceXmlInterpreterXSD0_13.ParseValue(dataType, parsedDefValue, defTypeDefinition);
                                                                // Dictionary.Add throws if two DefaultUnitSymbol
                                                                // nodes match the same unit, so each unit symbol may
                                                                // appear only once per optional parameter.
                                                                unitDefaultValues.Add(unitDefinition, new DefaultValueDefinitionAttribute(dataType.Type, DeviceXmlInterpreterXSD0_13.ParseValue(dataType, parsedDefValue, defTypeDefinition)));
                                                                unitScalarValues.Add(unitDefinition, new ScalarValueLimitsDefinitionAttribute(dataType.Type, DeviceXmlInterpreterXSD0_13.ParseValue(dataType, parsedMinValue, minTypeDefinition), DeviceXmlInterpreterXSD0_13.ParseValue(dataType, parsedMaxValue, maxTypeDefinition)));
                                                            }
                                                        }
                                                    }
                                                }
                                                // The per-unit maps are kept so the default and
                                                // limits of whichever unit is selected can be found
                                                // later.
                                                additionalAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(dataType.Type, unitDefaultValues));
                                                additionalAttributes.Add(new ScalarQuantityValueLimitsDefinitionAttribute(dataType.Type, unitScalarValues));
                                            }
                                        }
                                        // Default parameter reference: axis, instance number and
                                        // array index must parse as 16-bit unsigned values and the
                                        // data id as a 32-bit one. An axis of "70000" exceeds
                                        // 65535 and drops the reference.
                                        string? defaultAxis = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterAxis)?.Value;
                                        string? defaultDataId = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterDataId)?.Value;
                                        string? defaultInstanceNumber = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterInstanceNumber)?.Value;
                                        string? defArrayIndex = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterArrayIndex)?.Value;
                                        if (ushort.TryParse(defaultAxis, out ushort defAxisValue) && uint.TryParse(defaultDataId, out uint defDataIdValue) &&
                                            ushort.TryParse(defaultInstanceNumber, out ushort defInstanceNumberValue) && ushort.TryParse(defArrayIndex, out ushort defArrayIndexValue))
                                        {
                                            // The address is created for this transition's data
                                            // type, which may be the custom one from DataTypeName.
                                            additionalAttributes.Add(new ReferencedParameterDefaultValueDefinitionAttribute(
                                                XMLInterpreterBase.DeviceXmlInterpreter.CreateParameterAddress(dataType, defAxisValue, defDataIdValue, defInstanceNumberValue, defArrayIndexValue)));
                                        }
                                        string? minDefaultAxis = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterAxis)?.Value;
                                        string? minDefaultDataId = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterDataId)?.Value;
                                        string? minDefaultInstanceNumber = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterInstanceNumber)?.Value;
                                        string? minDefArrayIndex = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterArrayIndex)?.Value;
                                        // The minimum and maximum references are parsed on their
                                        // own; either may be missing while the other is kept.
                                        IParameterAddress? minParameterAddress = null;
                                        if (ushort.TryParse(minDefaultAxis, out ushort minDefAxisValue) && uint.TryParse(minDefaultDataId, out uint minDefDataIdValue) &&
                                            ushort.TryParse(minDefaultInstanceNumber, out ushort minDefInstanceNumberValue) && ushort.TryParse(minDefArrayIndex, out ushort minDefArrayIndexValue))
                                        {
                                            minParameterAddress = XMLInterpreterBase.DeviceXmlInterpreter.CreateParameterAddress(dataType, minDefAxisValue, minDefDataIdValue, minDefInstanceNumberValue, minDefArrayIndexValue);
                                        }
                                        string? maxDefaultAxis = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterAxis)?.Value;
                                        string? maxDefaultDataId = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterDataId)?.Value;
                                        string? maxDefaultInstanceNumber = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterInstanceNumber)?.Value;
                                        string? maxDefArrayIndex = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterArrayIndex)?.Value;
                                        IParameterAddress? maxParameterAddress = null;
                                        if (ushort.TryParse(maxDefaultAxis, out ushort maxDefAxisValue) && uint.TryParse(maxDefaultDataId, out uint maxDefDataIdValue) &&
                                            ushort.TryParse(maxDefaultInstanceNumber, out ushort maxDefInstanceNumberValue) && ushort.TryParse(maxDefArrayIndex, out ushort maxDefArrayIndexValue))
                                        {
                                            maxParameterAddress = XMLInterpreterBase.DeviceXmlInterpreter.CreateParameterAddress(dataType, maxDefAxisValue, maxDefDataIdValue, maxDefInstanceNumberValue, maxDefArrayIndexValue);
                                        }
                                        // One limits attribute holds both addresses, with null for
                                        // a side that was missing or did not parse.
                                        if (minParameterAddress != null || maxParameterAddress != null)
                                        {
                                            additionalAttributes.Add(new ReferencedParameterValueLimitsDefinitionAttribute(minParameterAddress, maxParameterAddress));
                                        }
                                        string? minRefuse = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMinimumValue)?.Value;
                                        string? maxRefuse = recordSetTransitionContentNode.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMaximumValue)?.Value;
                                        // The flag attribute is added when at least one of the two
                                        // nodes is present. For example, a minimum "True" with no
                                        // maximum node gives the flags true and false.
                                        if (minRefuse != null || maxRefuse != null)
                                        {
                                            // The same case-insensitive "true" test as for
                                            // Visible; any other text, including "1", gives false.
                                            bool isMinRefusePlugin = minRefuse != null && minRefuse.ToLower() == bool.TrueString.ToLower();
                                            bool isMaxRefusePlugin = maxRefuse != null && maxRefuse.ToLower() == bool.TrueString.ToLower();
                                            additionalAttributes.Add(new RefusePluginExtremaFlagsDefinitionAttribute(isMinRefusePlugin, isMaxRefusePlugin));
                                        }
                                        // A builder is created only when name is still the null
                                        // marker, meaning the node supplied a Name. Text and
                                        // translations of this association are then combined,
                                        // while a name taken from the parameter definition is left
                                        // untouched.
                                        StringBuilder? nameBuilder = null;
                                        if (name == (LocalizedString)(string?)null)
                                        {
                                            // A Name node with no text starts the builder empty,
                                            // so the result holds translations only.
                                            nameBuilder = new StringBuilder(parameterName ?? "");
                                        }
                                        StringBuilder? descriptionBuilder = null;
                                        if (description == (LocalizedString)(string?)null)
                                        {
                                            descriptionBuilder = new StringBuilder(parameterDescription ?? "");
                                        }
                                        // Uses the same per-language lookup as the selectors,
                                        // matching by the element id suffix of the Name and
                                        // Description nodes, or by ".0" when they are absent.
                                        if (parentTranslationNames != null)
                                        {
                                            foreach (IGrouping<string, IEnumerable<AssociationDefinitionTranslationItem>>? language in parentTranslationNames)
                                            {
                                                List<AssociationTranslationItem>? translations = language.FirstOrDefault()?.FirstOrDefault()?.TranslationList;
                                                string? nameTranslation = translations?.FirstOrDefault(x => x.Identifier.EndsWith($".{nameId}"))?.Value;
                                                string? descriptionTranslation = translations?.FirstOrDefault(x => x.Identifier.EndsWith($".{descriptionId}"))?.Value;
                                                if (nameBuilder != null)
                                                {
                                                    LocalizedStringHelper.AppendTranslationToBuilder(nameBuilder, language.Key, nameTranslation);
                                                }
                                                if (descriptionBuilder != null)
                                                {
                                                    LocalizedStringHelper.AppendTranslationToBuilder(descriptionBuilder, language.Key, descriptionTranslation);
                                                }
                                            }
                                        }
                                        // Builders exist only for overridden texts, so at this
                                        // point name and description are each either the
                                        // definition's value or the rebuilt text.
                                        if (nameBuilder != null)
                                        {
                                            name = (LocalizedString)nameBuilder.ToString();
                                        }
                                        if (descriptionBuilder != null)
                                        {
                                            description = (LocalizedString)descriptionBuilder.ToString();
                                        }
                                        // The content node's element id becomes the parameter's
                                        // address within the association, while the global id
                                        // links it to the device parameter; nameId and
                                        // descriptionId are non-null here thanks to the 0
                                        // fallbacks.
                                        optionalParameters.Add(new AssociationParameterDefinition(new EngpXmlAssociationParameterAddress(recordSetTransitionContentNode.Id), globalParameterId, dataType, name, nameId.Value, description, descriptionId.Value, additionalAttributes));
                                    }
                                }
                            }
                        }
                    }
                }
                // Set only by an unknown key under a selector or optional parameter; in that case
                // everything already read for this transition is thrown away.
                if (invalidDefinition)
                {
                    continue;
                }
                // isDefault and content come from this transition only; nothing checks how many
                // transitions are marked default.
                recordSetTransitions.Add(new RecordSetTransitionDefinition(recordSetTransitionNode.Id, dataTypeDefinition, content, isDefault, optionalParameters, parameterAddressSelectors));
            }
            // An association whose Value nodes were all dropped still yields a definition, with an
            // empty list.
            return new RecordSetTransitionsDefinition(association.Id, recordSetTransitions);
        }

        /// <summary>
        /// Allowed child keys of an optional parameter; any other key makes its whole transition
        /// invalid.
        /// </summary>
        private static readonly IEnumerable<string> OptionalParameterContentNodeKeys = new string[]{ "Visible", "Name", "DataTypeName", "Description", "PhysicalQuantitySymbol", "ParameterAddressSelector",
            "DefaultUnitSymbol", "DefaultParameterAxis", "DefaultParameterDataId", "DefaultParameterInstanceNumber", "DefaultParameterArrayIndex", "MinimumParameterAxis", "MinimumParameterDataId",
            "MinimumParameterInstanceNumber", "MinimumParameterArrayIndex", "MaximumParameterAxis", "MaximumParameterDataId", "MaximumParameterInstanceNumber", "MaximumParameterArrayIndex",
            "RefusePluginMinimumValue", "RefusePluginMaximumValue" };

        /// <summary>
        /// Allowed child keys of a parameter address selector; any other key makes its whole
        /// transition invalid.
        /// </summary>
        private static readonly IEnumerable<string> ParameterAddressSelectorContentNodeKeys = new string[] { "AxisId", "Id", "Indexer", "ListIndexer", "Name", "Description" };

        /// <summary>
        /// Allowed children of a DefaultUnitSymbol. An unknown key drops the optional parameter in
        /// the unitless case but only that unit entry when a physical quantity exists.
        /// </summary>
        private static readonly IEnumerable<string> DefaultUnitSymbolContentNodeKeys = new string[] { "DefaultValue", "MinimumValue", "MaximumValue" };

        /// <summary>
        /// Allowed direct children of a transition node; any other key drops that transition.
        /// </summary>
        private static readonly IEnumerable<string> RecordSetTransitionNodeKeys = new string[] { "OptionalParameter", "ParameterAddressSelector" };

        /// <summary>
        /// Allowed direct children of the association root; any other key makes CreateAssociation
        /// return null.
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new string[] { "DataTypeName", "Value" };
    }
}
