/*
 * Turns one association definition from a device description into a record set transitions
 * description, or returns null when the root node is missing, the association name differs, the
 * root carries keys other than the data type name and value entries, or the named data type is not
 * an enum. Each value child of the root becomes one transition, whose trigger is looked up among
 * that enum's entries and whose inner nodes are split into parameter address selectors and
 * optional parameters. Selectors are collected as they are met, so an optional parameter can only
 * refer to a selector listed before it. Optional parameters take their name, description, data
 * type and physical quantity from their own nodes or fall back to the matching data definition,
 * and also pick up per-unit limits and default, minimum and maximum parameter addresses. A
 * transition with a disallowed key in any inner node is dropped as a whole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using RecordSetTransition = Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetTransition;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual.Associations
{
    /// <summary>
    /// Class that creates the record set transition description of an object.
    /// </summary>
    public class RecordSetTransitionsDescriptionInterpreterActual : RecordSetTransitionsDescriptionInterpreterBase
    {
        /// <summary>
        /// Content node key names that are allowed for an optional parameter node.
        /// </summary>
        private static readonly IEnumerable<string> _optionalParameterContentNodeKeys = new[] {
                                                                                                 Visible, 
                                                                                                 Name, 
                                                                                                 DataTypeName,
                                                                                                 Description, 
                                                                                                 PhysicalQuantitySymbol, 
                                                                                                 ParameterAddressSelector, 
                                                                                                 DefaultUnitSymbol, 
                                                                                                 DefaultParameterAxis,
                                                                                                 DefaultParameterDataId, 
                                                                                                 DefaultParameterInstanceNumber, 
                                                                                                 DefaultParameterArrayIndex, 
                                                                                                 MinimumParameterAxis, 
                                                                                                 MinimumParameterDataId,
                                                                                                 MinimumParameterInstanceNumber, 
                                                                                                 MinimumParameterArrayIndex, 
                                                                                                 MaximumParameterAxis, 
                                                                                                 MaximumParameterDataId,
                                                                                                 MaximumParameterInstanceNumber, 
                                                                                                 MaximumParameterArrayIndex,
                                                                                                 RefusePluginMinimumValue,
                                                                                                 RefusePluginMaximumValue
                                                                                             };

        /// <summary>
        /// Content node key names that are allowed for a parameter address node.
        /// </summary>
        private static readonly IEnumerable<string> _parameterAddressSelectorContentNodeKeys = new[] {
                                                                                                         AxisId,
                                                                                                         Id, 
                                                                                                         Indexer, 
                                                                                                         ListIndexer, 
                                                                                                         Name,
                                                                                                         Description
                                                                                                     };

        /// <summary>
        /// Collection of content node key names that are allowed for a default unit symbol node.
        /// </summary>
        private static readonly IEnumerable<string> _defaultUnitSymbolContentNodeKeys = new[] { 
                                                                                                   DefaultValue, 
                                                                                                   MinimumValue, 
                                                                                                   MaximumValue 
                                                                                              };

        /// <summary>
        /// Collection of content node key names that are allowed for a record set transition node.
        /// </summary>
        private static readonly IEnumerable<string> _recordSetTransitionNodeKeys = new[] {
                                                                                             OptionalParameter,
                                                                                             ParameterAddressSelector
                                                                                         };

        /// <summary>
        /// Collection of content node key names that are allowed for a root node content.
        /// </summary>
        private static readonly IEnumerable<string> _rootContentNodeKeys = new[] {
                                                                                     DataTypeName, 
                                                                                     Value 
                                                                                 };

        /// <summary>
        /// Creates a new transition description class.
        /// </summary>
        /// <param name="association">Association with transition description information.</param>
        /// <param name="dataDefinitions">Definitions of all available data.</param>
        /// <param name="types">Available types.</param>
        /// <param name="physicalQuantities">Available physical quantities.</param>
        /// <param name="fileSourceEnum">File source.</param>
        public static Association CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IEnumerable<DataTypeDefinition> types,
            IEnumerable<ZalleviaMotorcontrollerDescriptionCommonDataDefinition> dataDefinitions,
            IEnumerable<PhysicalQuantity> physicalQuantities, FileSourceEnum fileSourceEnum)
        {
            // Null is returned only for problems at root level; a faulty transition or parameter
            // further down is skipped while the rest is kept. The name check uses static
            // object.Equals, so a null association name simply fails the comparison instead of
            // throwing.
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
                return null;
            // ###################################
            // base association node
            // ###################################
            if (association.AssociationNode.Any(x => !_rootContentNodeKeys.Contains(x.Key)))
                return null;
            // SingleOrDefault gives null when no data type name entry exists and throws
            // InvalidOperationException when the root holds two of them, so a duplicated entry
            // aborts the whole call rather than returning null.
            string recordSetTransitionDataTypeKey = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            // ###################################
            // datatype of RecordSetTransition
            // ###################################
            DataTypeDefinition recordSetTransitionDataType = types.SingleOrDefault(x => x.Name == recordSetTransitionDataTypeKey);
            // The root type is matched by Name, whereas optional parameter types below are matched
            // by XmlName. Only an enum definition is accepted, because its entries supply the
            // trigger source of every transition.
            if (!(recordSetTransitionDataType is EnumDefinition recordSetTransitionEnumDataType))
                return null;
            // Collects only the transitions that pass all checks; it is handed to the result even
            // when it ends up empty.
            List<RecordSetTransition.RecordSetTransitionDefinition> recordSetTransitions = new List<RecordSetTransition.RecordSetTransitionDefinition>();
            // Each root child whose key equals the value key becomes one transition candidate.
            // Before any parsing, a candidate with at least one inner node whose key is neither an
            // optional parameter nor a parameter address selector is skipped. A candidate with a
            // null or empty inner array passes, because the lifted Length comparison is false for
            // null.
            foreach (var recordSetTransitionNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // ###################################
                // single transition contains only optional parameter or fixed parameter nodes
                // ###################################
                if (recordSetTransitionNode?.AssociationNode1?.Length > 0 && recordSetTransitionNode.AssociationNode1.Any(x => !_recordSetTransitionNodeKeys.Contains(x.Key)))
                    continue;
                // Set only by the optional parameter whose data definition Id is 1834; it stays
                // false when no such node is present.
                bool isParameter = false;
                // The trigger is the first enum entry whose Name equals the node's value. When
                // nothing matches, or the enum has no entry list, it stays null and the transition
                // is still added with a null trigger.
                EnumEntry triggerSourceKey = recordSetTransitionEnumDataType.EnumPossibilities?.FirstOrDefault(x => x.Name == recordSetTransitionNode?.Value);
                List<AssociationParameterInfo> optionalParameters = new List<AssociationParameterInfo>();
                List<ParameterAddressSelectorInfo> fixedParameters = new List<ParameterAddressSelectorInfo>();
                // Despite its name, this flag marks a transition to be discarded: it becomes true
                // when a selector or optional parameter node holds a key outside its allowed set.
                bool hasContent = false;
                // A transition without inner nodes is still added, with empty optional and fixed
                // parameter lists.
                if (recordSetTransitionNode?.AssociationNode1 != null)
                {
                    // ###################################
                    // editing the transitions single node
                    // getting the single optional parameter or the fixed parameter
                    // ###################################
                    foreach (var innerAssociationTransitionNode in recordSetTransitionNode.AssociationNode1)
                    {
                        // ###################################
                        // parameter address inner node
                        // ###################################
                        if (Equals(innerAssociationTransitionNode?.Key, ParameterAddressSelector))
                        {
                            // A single disallowed key ends the scan of this transition's inner
                            // nodes at once, and the check at the end of the loop body then drops
                            // the transition. Nodes already gathered for it are discarded with it.
                            if (innerAssociationTransitionNode?.AssociationNode1 != null && innerAssociationTransitionNode.AssociationNode1.Any(x => !_parameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                            {
                                hasContent = true;
                                break;
                            }

                            // A selector with no child nodes cannot supply the four address parts,
                            // so it is ignored while the rest of the transition is kept.
                            if (innerAssociationTransitionNode.AssociationNode1 == null)
                                continue;
                            // These four children make up the address. SingleOrDefault throws when
                            // a key occurs twice in one selector, which aborts the whole call.
                            AssociationNode parameterAddressSelectorAxisId =
                                innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == AxisId);
                            AssociationNode parameterAddressSelectorId =
                                innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Id);
                            AssociationNode parameterAddressSelectorIndexer =
                                innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Indexer);
                            AssociationNode parameterAddressSelectorListIndexer =
                                innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == ListIndexer);
                            // A selector that lacks any of the four parts is skipped and is then
                            // not available for any optional parameter referring to it.
                            if (parameterAddressSelectorAxisId == null || parameterAddressSelectorId == null ||
                                parameterAddressSelectorIndexer == null || parameterAddressSelectorListIndexer == null)
                                continue;
                            // All four parts must parse as unsigned 32-bit integers. For example,
                            // an axis of "-1" or an id of "0x10" fails, and the selector is
                            // skipped.
                            if (!uint.TryParse(parameterAddressSelectorAxisId.Value, out uint parameterAxisId) || !uint.TryParse(parameterAddressSelectorId.Value, out uint parameterId) ||
                                !uint.TryParse(parameterAddressSelectorIndexer.Value, out uint parameterIndexer) || !uint.TryParse(parameterAddressSelectorListIndexer.Value, out uint parameterListIndexer))
                                continue;

                            // Name and description are optional for a selector and stay null when
                            // absent.
                            string parameterAddressSelectorName = innerAssociationTransitionNode.AssociationNode1.
                                SingleOrDefault(x => x.Key == Name)?.Value;
                            // The node's Id travels with the name as its multi-instance id; a
                            // missing name node yields 0.
                            uint? assignedParameterAddressSelectorNameMultiInstanceId = innerAssociationTransitionNode.AssociationNode1.
                                SingleOrDefault(x => x.Key == Name)?.Id;
                            if (assignedParameterAddressSelectorNameMultiInstanceId == null)
                                assignedParameterAddressSelectorNameMultiInstanceId = 0;

                            // Same pattern for the description: the text may stay null, and its id
                            // becomes 0 when the node is absent.
                            string parameterAddressSelectorDescription = innerAssociationTransitionNode.AssociationNode1.
                                SingleOrDefault(x => x.Key == Description)?.Value;
                            uint? assignedParameterAddressSelectorDescriptionMultiInstanceId = innerAssociationTransitionNode.AssociationNode1.
                                SingleOrDefault(x => x.Key == Description)?.Id;
                            if (assignedParameterAddressSelectorDescriptionMultiInstanceId == null)
                                assignedParameterAddressSelectorDescriptionMultiInstanceId = 0;
                            // The selector keeps its own node value, which is the key later
                            // optional parameters use to find it in this list.
                            fixedParameters.Add(new ParameterAddressSelectorInfo(innerAssociationTransitionNode.Id,
                                                                                 innerAssociationTransitionNode.Value,
                                                                                 parameterAxisId, parameterId, parameterIndexer,
                                                                                 parameterListIndexer, parameterAddressSelectorName,
                                                                                 assignedParameterAddressSelectorNameMultiInstanceId.GetValueOrDefault(), 
                                                                                 parameterAddressSelectorDescription,
                                                                                 assignedParameterAddressSelectorDescriptionMultiInstanceId.GetValueOrDefault(),
                                                                                 fileSourceEnum));
                        }

                        // ###################################
                        // optional parameter inner node
                        // ###################################
                        if (Equals(innerAssociationTransitionNode?.Key, OptionalParameter))
                        {
                            // Same whole-transition rejection as for selectors, checked against
                            // the larger set of keys allowed for optional parameters.
                            if (innerAssociationTransitionNode?.AssociationNode1 != null && innerAssociationTransitionNode.AssociationNode1.Any(x => !_optionalParameterContentNodeKeys.Contains(x.Key)))
                            {
                                hasContent = true;
                                break;
                            }

                            // The node's value must equal the decimal text of a data definition
                            // Id; for example, a value of "42" matches the definition with Id 42.
                            // Without a match the parameter is skipped, but the transition
                            // survives.
                            ZalleviaMotorcontrollerDescriptionCommonDataDefinition parameterDefinition = dataDefinitions.FirstOrDefault(x => x.Id.ToString() == innerAssociationTransitionNode?.Value);
                            if (parameterDefinition == null)
                                continue;

                            // An optional parameter without child nodes gets a null visibility
                            // string here and so counts as invisible.
                            string parameterVisibilityString = innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)?.Value;
                            // The comparison is case-insensitive against "true" (true.ToString()
                            // is "True", lowercased). So "TRUE" or "True" give true, while "1",
                            // "yes" or a missing node give false.
                            bool parameterVisibility = parameterVisibilityString != null && parameterVisibilityString.ToLower() == true.ToString().ToLower();
                            // ###################################
                            // visibility parameter inner node
                            // ###################################
                            if (parameterDefinition.Id == 1834)
                            {
                                // The visibility value is copied as it is, so an invisible node of
                                // this kind clears the flag again.
                                isParameter = parameterVisibility;
                            }
                            // ###################################
                            // single "fixed" parameter inner node
                            // ###################################
                            else if (!parameterVisibility)
                            {
                                // Invisible parameters are left out of the transition entirely
                                // rather than kept as hidden entries.
                                continue;
                            }
                            else
                            {
                                // The name node is looked up twice, once for its text and once for
                                // its Id. A missing node leaves the definition's name and a
                                // multi-instance id of 0.
                                string assignedParameterName = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                                uint? assignedParameterNameMultiId = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id;
                                if (assignedParameterName == null)
                                    assignedParameterName = parameterDefinition.Name;
                                if (!assignedParameterNameMultiId.HasValue)
                                    assignedParameterNameMultiId = 0;

                                // The node may override the definition's data type name. Resolving
                                // it by XmlName can throw when two types share that name, and the
                                // result is null when none matches.
                                string assignedDataTypeName = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                                if (assignedDataTypeName == null)
                                    assignedDataTypeName = parameterDefinition.DataTypeName;
                                DataTypeDefinition assignedDataType = types.SingleOrDefault(x => x.XmlName == assignedDataTypeName);

                                // Links the parameter to a selector of this transition by
                                // comparing the selector's stored value with this node's text.
                                // This only sees selectors met earlier in the same transition. A
                                // missing reference gives null, and two selectors with the same
                                // value make SingleOrDefault throw.
                                string parameterAddressSelectorValue = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;
                                ParameterAddressSelectorInfo parameterAddressSelector = fixedParameters.SingleOrDefault(x => Equals(x.Value, parameterAddressSelectorValue));

                                // Works like the name: definition text as fallback, multi-instance
                                // id 0 when the node is missing.
                                string assignedParameterDescription = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                                uint? assignedParameterDescriptionMultiId = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id;
                                if (assignedParameterDescription == null)
                                    assignedParameterDescription = parameterDefinition.Description;
                                if (!assignedParameterDescriptionMultiId.HasValue)
                                    assignedParameterDescriptionMultiId = 0;

                                // A symbol given in the node overrides the definition's symbol,
                                // and the quantity is then resolved by XmlSymbol; it stays null
                                // when nothing matches.
                                string assignedPhysicalQuantitySymbol = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;
                                if (assignedPhysicalQuantitySymbol == null)
                                    assignedPhysicalQuantitySymbol = parameterDefinition.PhysicalQuantitySymbol;

                                PhysicalQuantity assignedPhysicalQuantity = physicalQuantities.SingleOrDefault(x => x.XmlSymbol == assignedPhysicalQuantitySymbol);
                                // Every default unit symbol node is kept in document order,
                                // because the first one becomes the main unit and any further ones
                                // become extra per-unit limits.
                                List<AssociationNode> defaultUnitSymbolNodes = innerAssociationTransitionNode.AssociationNode1.
                                    Where(x => x.Key == DefaultUnitSymbol).ToList();

                                // The assigned limits start as the data type's own default,
                                // minimum and maximum and are replaced only when one of the two
                                // unit branches below accepts its nodes. With two or more unit
                                // nodes but no quantity, or a quantity but no unit nodes, neither
                                // branch runs and these type values are kept.
                                object assignedMinimumValue = DeviceXmlInterpreterActual.MinValueOfTypeDefinition(assignedDataType),
                                       assignedMaximumValue = DeviceXmlInterpreterActual.MaxValueOfTypeDefinition(assignedDataType),
                                       assignedDefaultValue = DeviceXmlInterpreterActual.DefaultValueOfTypeDefinition(assignedDataType);
                                // Both stay null unless the branch with a physical quantity fills
                                // them.
                                PhysicalUnitDefinition physicalUnitDefinition = null;
                                List<ValueExtremaPerUnit<object>> valueExtremaPerUnits = null;
                                // A second, unchanged copy of the type values, passed to
                                // ParseValue in every branch as its third argument.
                                object typeMinimumValue = DeviceXmlInterpreterActual.MinValueOfTypeDefinition(assignedDataType),
                                       typeMaximumValue = DeviceXmlInterpreterActual.MaxValueOfTypeDefinition(assignedDataType),
                                       typeDefaultValue = DeviceXmlInterpreterActual.DefaultValueOfTypeDefinition(assignedDataType);
                                // ###################################
                                // physical quantity not given,
                                // only one default unit symbol and no physical quantity
                                // ###################################
                                if (defaultUnitSymbolNodes.Count == 1 && assignedPhysicalQuantity == null)
                                {
                                    // Branch for exactly one unit node and no resolvable physical
                                    // quantity.
                                    AssociationNode defaultUnitSymbolNode = defaultUnitSymbolNodes.First();
                                    // The node must have at least one child, use only the default,
                                    // minimum and maximum keys, and leave its own value blank,
                                    // since there is no quantity to name a unit of. Any failure
                                    // skips the whole optional parameter, not just its limits.
                                    if (defaultUnitSymbolNode.AssociationNode1 == null || !defaultUnitSymbolNode.AssociationNode1.Any() ||
                                        defaultUnitSymbolNode.AssociationNode1.Any(x => !_defaultUnitSymbolContentNodeKeys.Contains(x.Key)) ||
                                        !string.IsNullOrWhiteSpace(defaultUnitSymbolNode.Value))
                                        continue;
                                    // Each of the three limits is optional. Its text is passed
                                    // through StringCleanup and then given to ParseValue together
                                    // with the type's matching value.
                                    string defaultValue = defaultUnitSymbolNode.AssociationNode1?.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                    object parsedAssignedDefaultValue = typeDefaultValue;
                                    var defaultValueString =
                                        DeviceXmlInterpreterActual.StringCleanup(defaultValue);
                                    string minimumValue = defaultUnitSymbolNode.AssociationNode1?.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                    object parsedAssignedMinimumValue = typeMinimumValue;
                                    var minimumValueString =
                                        DeviceXmlInterpreterActual.StringCleanup(minimumValue);
                                    string maximumValue = defaultUnitSymbolNode.AssociationNode1?.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                    object parsedAssignedMaximumValue = typeMaximumValue;
                                    var maximumValueString =
                                        DeviceXmlInterpreterActual.StringCleanup(maximumValue);

                                    // All three limits are parsed against the resolved data type,
                                    // which may be null when the type name did not resolve.
                                    assignedMinimumValue = DeviceXmlInterpreterActual.ParseValue(assignedDataType, minimumValueString, parsedAssignedMinimumValue);
                                    assignedMaximumValue = DeviceXmlInterpreterActual.ParseValue(assignedDataType, maximumValueString, parsedAssignedMaximumValue);
                                    assignedDefaultValue = DeviceXmlInterpreterActual.ParseValue(assignedDataType, defaultValueString, parsedAssignedDefaultValue);
                                    // No unit applies in this branch, so the main unit stays
                                    // empty.
                                    physicalUnitDefinition = null;
                                }

                                // ###################################
                                // physical quantity given,
                                // at least one default unit symbol
                                // ###################################
                                if (defaultUnitSymbolNodes.Count > 0 && assignedPhysicalQuantity != null)
                                {
                                    // Branch for a resolved physical quantity with at least one
                                    // unit node; the first node names the main unit.
                                    AssociationNode firstDefaultUnitSymbolNode = defaultUnitSymbolNodes.First();
                                    // The first node's value must equal the XmlSymbol of one of
                                    // the quantity's units; the first such unit is taken.
                                    physicalUnitDefinition = assignedPhysicalQuantity.UnitDefinitions.FirstOrDefault(x => Equals(x.XmlSymbol,
                                                                                                                                 firstDefaultUnitSymbolNode.Value));
                                    // Unlike the branch without a quantity, a failure here (no
                                    // children, a stray key, or an unknown unit symbol) drops the
                                    // whole optional parameter.
                                    if (firstDefaultUnitSymbolNode.AssociationNode1 == null || !firstDefaultUnitSymbolNode.AssociationNode1.Any() ||
                                        firstDefaultUnitSymbolNode.AssociationNode1.Any(x => !_defaultUnitSymbolContentNodeKeys.Contains(x.Key)) ||
                                        (physicalUnitDefinition == null))
                                        continue;
                                    // The main limits are read from the first unit node in the
                                    // same way as in the branch without a quantity.
                                    string defaultValue = firstDefaultUnitSymbolNode.AssociationNode1?.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                    object parsedAssignedDefaultValue = typeDefaultValue;
                                    var defaultValueString =
                                        DeviceXmlInterpreterActual.StringCleanup(defaultValue);
                                    string minimumValue = firstDefaultUnitSymbolNode.AssociationNode1?.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                    object parsedAssignedMinimumValue = typeMinimumValue;
                                    var minimumValueString =
                                        DeviceXmlInterpreterActual.StringCleanup(minimumValue);
                                    string maximumValue = firstDefaultUnitSymbolNode.AssociationNode1?.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                    object parsedAssignedMaximumValue = typeMaximumValue;
                                    var maximumValueString =
                                        DeviceXmlInterpreterActual.StringCleanup(maximumValue);

                                    // These become the parameter's limits in the main unit.
                                    assignedMinimumValue = DeviceXmlInterpreterActual.ParseValue(assignedDataType, minimumValueString, parsedAssignedMinimumValue);
                                    assignedMaximumValue = DeviceXmlInterpreterActual.ParseValue(assignedDataType, maximumValueString, parsedAssignedMaximumValue);
                                    assignedDefaultValue = DeviceXmlInterpreterActual.ParseValue(assignedDataType, defaultValueString, parsedAssignedDefaultValue);

                                    // ###################################
                                    // rest of the extrema optional node
                                    // ###################################
                                    List<AssociationNode> otherExtremaValues = defaultUnitSymbolNodes.ToList();
                                    // The copy minus its first node holds the extra units. For
                                    // example, three unit nodes give one main unit and two
                                    // candidate per-unit entries.
                                    otherExtremaValues.RemoveAt(0);
                                    // The list is created only when extra nodes exist, so a
                                    // parameter with a single unit passes null, not an empty list.
                                    if (otherExtremaValues.Count > 0)
                                        valueExtremaPerUnits = new List<ValueExtremaPerUnit<object>>();
                                    foreach (AssociationNode defaultUnitSymbolNode in otherExtremaValues)
                                    {
                                        // Each extra node must name a unit of the same quantity.
                                        PhysicalUnitDefinition currPhysicalUnitDefinition = assignedPhysicalQuantity.UnitDefinitions.
                                            FirstOrDefault(x => Equals(x.XmlSymbol, defaultUnitSymbolNode.Value));
                                        // An invalid extra node is skipped on its own; the main
                                        // unit and the other extra units are kept, so the list can
                                        // end up empty.
                                        if (defaultUnitSymbolNode.AssociationNode1 == null || !defaultUnitSymbolNode.AssociationNode1.Any() ||
                                            defaultUnitSymbolNode.AssociationNode1.Any(x => !_defaultUnitSymbolContentNodeKeys.Contains(x.Key)) ||
                                            (currPhysicalUnitDefinition == null))
                                            continue;
                                        // The limits of an extra unit are read and parsed the same
                                        // way as the main ones, falling back to the type's values.
                                        string currDefaultValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultValue)?.Value;
                                        object parsedDefaultValue = typeDefaultValue;
                                        var currDefaultValueString =
                                            DeviceXmlInterpreterActual.StringCleanup(currDefaultValue);
                                        string currMinimumValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumValue)?.Value;
                                        object parsedMinimumValue = typeMinimumValue;
                                        var currMinimumValueString =
                                            DeviceXmlInterpreterActual.StringCleanup(currMinimumValue);
                                        string currMaximumValue = defaultUnitSymbolNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumValue)?.Value;
                                        object parsedMaximumValue = typeMaximumValue;
                                        var currMaximumValueString =
                                            DeviceXmlInterpreterActual.StringCleanup(currMaximumValue);

                                        parsedMinimumValue = DeviceXmlInterpreterActual.ParseValue(assignedDataType, currMinimumValueString, parsedMinimumValue);
                                        parsedMaximumValue = DeviceXmlInterpreterActual.ParseValue(assignedDataType, currMaximumValueString, parsedMaximumValue);
                                        parsedDefaultValue = DeviceXmlInterpreterActual.ParseValue(assignedDataType, currDefaultValueString, parsedDefaultValue);
                                        // Each entry pairs its parsed default, minimum and maximum
                                        // with the unit they apply to.
                                        valueExtremaPerUnits.Add(new ValueExtremaPerUnit<object>(parsedDefaultValue, parsedMinimumValue, parsedMaximumValue, currPhysicalUnitDefinition));
                                    }
                                }

                                // The four parts of the default address are optional text values;
                                // the address is built only when all of them parse.
                                string defaultParameterAxisString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterAxis)?.Value;
                                string defaultParameterDataIdString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterDataId)?.Value;
                                string defaultParameterInstanceNumberString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterInstanceNumber)?.Value;
                                string defaultParameterArrayIndexString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == DefaultParameterArrayIndex)?.Value;
                                ParameterAddress assignedDefaultParameterAddress = null;
                                // Axis, instance number and array index must fit an unsigned
                                // 16-bit integer (0 to 65535), while the data id is unsigned
                                // 32-bit. For example, an axis of "70000" fails and the address
                                // stays null. The address carries the resolved data type name.
                                if (ushort.TryParse(defaultParameterAxisString, out ushort defaultParameterAxis) && 
                                    uint.TryParse(defaultParameterDataIdString, out uint defaultParameterDataId) && 
                                    ushort.TryParse(defaultParameterInstanceNumberString, out ushort defaultParameterInstanceNumber) && 
                                    ushort.TryParse(defaultParameterArrayIndexString, out ushort defaultParameterArrayIndex))
                                    assignedDefaultParameterAddress = new ParameterAddress(assignedDataTypeName, defaultParameterAxis, defaultParameterDataId, 
                                                                                           defaultParameterInstanceNumber, defaultParameterArrayIndex);
                                // The minimum address follows the same rules and ranges as the
                                // default address.
                                string minimumParameterAxisString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterAxis)?.Value;
                                string minimumParameterDataIdString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterDataId)?.Value;
                                string minimumParameterInstanceNumberString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterInstanceNumber)?.Value;
                                string minimumParameterArrayIndexString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MinimumParameterArrayIndex)?.Value;
                                ParameterAddress assignedMinimumParameterAddress = null;
                                if (ushort.TryParse(minimumParameterAxisString, out ushort minimumParameterAxis) && 
                                    uint.TryParse(minimumParameterDataIdString, out uint minimumParameterDataId) && 
                                    ushort.TryParse(minimumParameterInstanceNumberString, out ushort minimumParameterInstanceNumber) && 
                                    ushort.TryParse(minimumParameterArrayIndexString, out ushort minimumParameterArrayIndex))
                                    assignedMinimumParameterAddress = new ParameterAddress(assignedDataTypeName, minimumParameterAxis, minimumParameterDataId, 
                                                                                           minimumParameterInstanceNumber, minimumParameterArrayIndex);
                                // The maximum address follows the same rules and ranges as well;
                                // each of the three addresses is null on its own when any of its
                                // parts is missing or fails to parse.
                                string maximumParameterAxisString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterAxis)?.Value;
                                string maximumParameterDataIdString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterDataId)?.Value;
                                string maximumParameterInstanceNumberString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterInstanceNumber)?.Value;
                                string maximumParameterArrayIndexString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == MaximumParameterArrayIndex)?.Value;
                                ParameterAddress assignedMaximumParameterAddress = null;
                                if (ushort.TryParse(maximumParameterAxisString, out ushort maximumParameterAxis) && 
                                    uint.TryParse(maximumParameterDataIdString, out uint maximumParameterDataId) && 
                                    ushort.TryParse(maximumParameterInstanceNumberString, out ushort maximumParameterInstanceNumber) &&
                                    ushort.TryParse(maximumParameterArrayIndexString, out ushort maximumParameterArrayIndex))
                                    assignedMaximumParameterAddress = new ParameterAddress(assignedDataTypeName, maximumParameterAxis, maximumParameterDataId, 
                                                                                           maximumParameterInstanceNumber, maximumParameterArrayIndex);
                                // Both refuse flags follow the same case-insensitive "true" rule
                                // as visibility, so a missing node means false.
                                string refusePluginMinimumValueString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMinimumValue)?.Value;
                                bool refusePluginMinimumValue = refusePluginMinimumValueString != null && refusePluginMinimumValueString.ToLower() == true.ToString().ToLower();
                                string refusePluginMaximumValueString = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == RefusePluginMaximumValue)?.Value;
                                bool refusePluginMaximumValue = refusePluginMaximumValueString != null && refusePluginMaximumValueString.ToLower() == true.ToString().ToLower();
                                // The node's own Id identifies the parameter, while the data
                                // definition Id records which parameter it describes.
                                optionalParameters.Add(new AssociationParameterInfo(innerAssociationTransitionNode.Id,
                                                                                    parameterDefinition.Id, assignedDataType,
                                                                                    assignedParameterName, assignedParameterNameMultiId.GetValueOrDefault(),
                                                                                    assignedParameterDescription, assignedParameterDescriptionMultiId.GetValueOrDefault(),
                                                                                    parameterAddressSelector,
                                                                                    assignedPhysicalQuantity, assignedDefaultValue,
                                                                                    assignedMinimumValue, assignedMaximumValue,
                                                                                    physicalUnitDefinition, valueExtremaPerUnits,
                                                                                    assignedDefaultParameterAddress,
                                                                                    assignedMinimumParameterAddress,
                                                                                    assignedMaximumParameterAddress,
                                                                                    refusePluginMinimumValue,
                                                                                    refusePluginMaximumValue,
                                                                                    fileSourceEnum
                                                                                   ));
                            }
                        }
                    }
                }

                // Transitions marked by a disallowed key are dropped here. Every other candidate
                // is added with its trigger, flag and both parameter lists, even when the trigger
                // is null or the lists are empty.
                if (hasContent)
                    continue;
                // ###################################
                // adding the whole transition
                // with one single optional/fixed parameter
                // to the list
                // ###################################
                recordSetTransitions.Add(new RecordSetTransition.RecordSetTransitionDefinition(recordSetTransitionNode.Id,
                                             recordSetTransitionEnumDataType, triggerSourceKey,
                                             isParameter, optionalParameters, fixedParameters, fileSourceEnum));
            }
            // The description carries the association's Id and whatever transitions survived, so
            // an input whose transitions were all rejected still yields a description rather than
            // null.
            Association outorAssociation = new RecordSetTransition.RecordSetTransitionsDescription(association.Id, recordSetTransitions, fileSourceEnum);
            return outorAssociation;
        }
    }
}
