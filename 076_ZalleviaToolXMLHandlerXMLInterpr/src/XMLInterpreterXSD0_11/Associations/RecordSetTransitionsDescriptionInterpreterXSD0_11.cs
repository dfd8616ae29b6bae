/*
 * Turns a RecordSetTransitionsDescription association definition into a
 * RecordSetTransitionsDescription, or returns null when the association's name, root keys or data
 * type do not fit. Every root Value node becomes one RecordSetTransitionDefinition, tied to an
 * entry of the enum named by the root DataTypeName node. Each transition's child nodes are read in
 * document order. ParameterAddressSelector children build a selector list, and OptionalParameter
 * children are resolved against the given data definitions, types and physical quantities. A
 * transition is dropped when any of its nodes carries a key outside the static whitelists below.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetTransition;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_11.Associations
{
    /// <inheritdoc />
    public class RecordSetTransitionsDescriptionInterpreterXSD0_11 : RecordSetTransitionsDescriptionInterpreterBase
    {
        /// <summary>
        /// Child keys allowed inside an OptionalParameter node; any other key invalidates the whole
        /// transition it belongs to.
        /// </summary>
        private static readonly IEnumerable<string> _optionalParameterContentNodeKeys = new[] { Visible, Name, DataTypeName, Description, PhysicalQuantitySymbol, ParameterAddressSelector };
        /// <summary>
        /// Child keys allowed inside a ParameterAddressSelector node; any other key invalidates the
        /// whole transition it belongs to.
        /// </summary>
        private static readonly IEnumerable<string> _parameterAddressSelectorContentNodeKeys = new[] { AxisId, Id, Indexer, ListIndexer, Name, Description };
        /// <summary>
        /// Child keys allowed directly under a transition (Value) node; a transition with any other
        /// child key is skipped silently.
        /// </summary>
        private static readonly IEnumerable<string> _recordSetTransitionNodeKeys = new[] { OptionalParameter, ParameterAddressSelector };
        /// <summary>
        /// Keys allowed at the root of the association; a single foreign key makes
        /// CreateAssociation return null for the whole association.
        /// </summary>
        private static readonly IEnumerable<string> _rootContentNodeKeys = new[] { DataTypeName, Value };

        /// <summary>
        /// Creates an association of type RecordSetTransitionsDescription
        /// </summary>
        /// <param name="association">association to be interpreted</param>
        /// <param name="types">list of all data types for the interpretation of the parameters</param>
        /// <param name="dataDefinitions">list of all data definitions for the interpretation of the parameters</param>
        /// <param name="physicalQuantities">list of physical quantities for the association parameters </param>
        /// <param name="fileSourceEnum">file 1/2/3 or user xml</param>
        /// <returns><see cref="RecordSetTransitionsDescription"/> whether the interpretation was successful, otherwise <see langword="null"/> </returns>
        public static Association CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, IEnumerable<DataTypeDefinition> types,
            IEnumerable<ZalleviaMotorcontrollerDescriptionCommonDataDefinition> dataDefinitions, IEnumerable<PhysicalQuantity> physicalQuantities, FileSourceEnum fileSourceEnum)
        {
            // A null association or node array, or a name other than this interpreter's
            // AssociationName, means this interpreter is not responsible, so null is returned.
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
                return null;
            // Unlike the per-transition checks further down, a foreign root key rejects everything
            // rather than skipping one item.
            if (association.AssociationNode.Any(x => !_rootContentNodeKeys.Contains(x.Key)))
                return null;
            // SingleOrDefault throws if the root holds more than one DataTypeName node, and yields
            // null when there is none, in which case no type matches.
            string recordSetTransitionDataTypeKey = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            DataTypeDefinition type = types.SingleOrDefault(x => x.Name == recordSetTransitionDataTypeKey);
            // Transitions are entries of an enumeration, so any non-enum or unknown type rejects
            // the association.
            if (!(type is EnumDefinition enumeration))
                return null;
            List<RecordSetTransitionDefinition> recordSetTransitionDefinitions = new List<RecordSetTransitionDefinition>();
            foreach (AssociationNode recordSetTransitionNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // An empty or absent child array passes this check, so such a transition is still
                // added, with no parameters and not visible.
                if (recordSetTransitionNode?.AssociationNode1?.Length > 0 &&
                    recordSetTransitionNode.AssociationNode1.Any(x => !_recordSetTransitionNodeKeys.Contains(x.Key)))
                    continue;

                // Stays false unless the special optional parameter with Id 0x72A is present and
                // marked visible.
                bool recordSetTransitionVisible = false;
                // The transition's Value is looked up by name among the enum entries; an unknown
                // name leaves enumEntry null, but the transition is still added.
                EnumEntry enumEntry = enumeration.EnumPossibilities?.FirstOrDefault(x => x.Name == recordSetTransitionNode?.Value);
                List<AssociationParameterInfo> transitionsOptionalParameters = new List<AssociationParameterInfo>();
                List<ParameterAddressSelectorInfo> parameterAddressSelectorList = new List<ParameterAddressSelectorInfo>();
                bool invalidData = false;
                // Children are handled in order, so a selector is only available to optional
                // parameters that follow it within the same transition.
                foreach (AssociationNode innerAssociationTransitionNode in recordSetTransitionNode?.AssociationNode1 ?? Enumerable.Empty<AssociationNode>())
                {
                    // After a selector is handled it falls through to the OptionalParameter check
                    // below, which then skips it.
                    if (Equals(innerAssociationTransitionNode?.Key, ParameterAddressSelector))
                    {
                        if (innerAssociationTransitionNode?.AssociationNode1 != null &&
                            innerAssociationTransitionNode.AssociationNode1.Any(x => !_parameterAddressSelectorContentNodeKeys.Contains(x.Key)))
                        {
                            // Breaking out and setting the flag discards the entire transition,
                            // not just this selector.
                            invalidData = true;
                            break;
                        }

                        // A selector without children can carry no access path, so it is ignored
                        // rather than treated as invalid.
                        if (innerAssociationTransitionNode.AssociationNode1 == null)
                            continue;
                        AssociationNode parAddressSelectorAcessPathNodeAxisId = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == AxisId);
                        AssociationNode parAddressSelectorAcessPathNodeId = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Id);
                        AssociationNode parAddressSelectorAcessPathNodeIndexer = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Indexer);
                        AssociationNode parAddressSelectorAcessPathNodeListIndexer = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == ListIndexer);

                        // All four access path parts are required; a selector missing any of them
                        // is dropped without invalidating the transition.
                        if (parAddressSelectorAcessPathNodeAxisId == null || parAddressSelectorAcessPathNodeId == null || parAddressSelectorAcessPathNodeIndexer == null || parAddressSelectorAcessPathNodeListIndexer == null)
                            continue;

                        // Each access path part must parse as an unsigned integer; for example
                        // "-1" or "abc" makes the selector be dropped.
                        if (!uint.TryParse(parAddressSelectorAcessPathNodeAxisId.Value, out uint txAxisId) ||
                            !uint.TryParse(parAddressSelectorAcessPathNodeId.Value, out uint txId) ||
                            !uint.TryParse(parAddressSelectorAcessPathNodeIndexer.Value, out uint txIndexer) ||
                            !uint.TryParse(parAddressSelectorAcessPathNodeListIndexer.Value, out uint txListIndexer))
                            continue;

                        string txName = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                        // The Id of the Name node is kept as the name's detail reference, with 0
                        // when no Name node exists.
                        uint txNameDetails = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id ?? 0;
                        string txDescription = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                        uint txDescriptionDetails = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id ?? 0;

                        // The selector's own Value is the key that optional parameters use to
                        // refer to it.
                        parameterAddressSelectorList.Add(new ParameterAddressSelectorInfo(innerAssociationTransitionNode.Id, innerAssociationTransitionNode.Value, txAxisId,
                            txId, txIndexer, txListIndexer, txName, txNameDetails, txDescription, txDescriptionDetails, fileSourceEnum));
                    }

                    // Children with any other key, including ParameterAddressSelector nodes
                    // already handled, end here.
                    if (!Equals(innerAssociationTransitionNode?.Key, OptionalParameter)) continue;

                    if (innerAssociationTransitionNode?.AssociationNode1 != null &&
                        innerAssociationTransitionNode.AssociationNode1.Any(x => !_optionalParameterContentNodeKeys.Contains(x.Key)))
                    {
                        invalidData = true;
                        break;
                    }

                    // Matching compares the Id's decimal string with the node text, so "12" finds
                    // Id 12 but "012" finds nothing, and an unmatched parameter is skipped.
                    ZalleviaMotorcontrollerDescriptionCommonDataDefinition optionalParameterReference = dataDefinitions.FirstOrDefault(x => x.Id.ToString() == innerAssociationTransitionNode?.Value);
                    if (optionalParameterReference == null)
                        continue;
                    string recordSetVisibleAssociationNodeValue =
                        innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(x => x.Key == Visible)?.Value;
                    // Only a case-insensitive "true" counts, since true.ToString() gives "True";
                    // for example "TRUE" is visible while "1" or a missing Visible node is not.
                    bool visible = recordSetVisibleAssociationNodeValue != null && recordSetVisibleAssociationNodeValue.ToLower() == true.ToString().ToLower();

                    // The data definition with Id 0x72A is not added as a parameter; its
                    // visibility flag becomes the visibility of the transition itself.
                    if (optionalParameterReference.Id == 0x72A)
                    {
                        recordSetTransitionVisible = visible;
                    }
                    else
                    {
                        // Invisible ordinary parameters are omitted. Reaching the next lines
                        // implies that AssociationNode1 is non-null, because visibility needed a
                        // Visible child.
                        if (!visible) continue;
                        string optionalParameterName = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Value;
                        uint optionalParameterNameDetails = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Name)?.Id ?? 0;
                        // Name, data type, description and physical quantity symbol each fall back
                        // to the referenced data definition when the node does not override them.
                        if (optionalParameterName == null)
                            optionalParameterName = optionalParameterReference.Name;

                        string dataTypeName = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                        if (dataTypeName == null)
                            dataTypeName = optionalParameterReference.DataTypeName;
                        // The type may stay null when no definition has this name; the min, max
                        // and default helpers then receive null.
                        DataTypeDefinition dataTypeDefinition = types.SingleOrDefault(x => x.Name == dataTypeName);

                        string parameterAddressSelectorValue = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == ParameterAddressSelector)?.Value;
                        // Resolves the selector by its Value among those collected so far; with no
                        // reference, or none matching, the parameter gets a null selector.
                        ParameterAddressSelectorInfo parameterAddressSelector = parameterAddressSelectorList.SingleOrDefault(x => Equals(x.Value, parameterAddressSelectorValue));
                        string optionalParameterDescription = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Value;
                        uint optionalParameterDescriptionDetails = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == Description)?.Id ?? 0;
                        if (optionalParameterDescription == null)
                            optionalParameterDescription = optionalParameterReference.Description;

                        string physicalQuantitySymbol = innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(x => x.Key == PhysicalQuantitySymbol)?.Value;
                        if (physicalQuantitySymbol == null)
                            physicalQuantitySymbol = optionalParameterReference.PhysicalQuantitySymbol;
                        // Matched by XmlSymbol; the first unit of the matched quantity becomes the
                        // parameter's unit, and no match gives a null quantity and a null unit.
                        PhysicalQuantity physicalQuantity = physicalQuantities.SingleOrDefault(x => x.XmlSymbol == physicalQuantitySymbol);

                        var minValue = DeviceXmlInterpreterXSD0_11.MinValueOfTypeDefinition(dataTypeDefinition);
                        var maxValue = DeviceXmlInterpreterXSD0_11.MaxValueOfTypeDefinition(dataTypeDefinition);
                        var defaultValue = DeviceXmlInterpreterXSD0_11.DefaultValueOfTypeDefinition(dataTypeDefinition);
                        transitionsOptionalParameters.Add(new AssociationParameterInfo(innerAssociationTransitionNode.Id, optionalParameterReference.Id, dataTypeDefinition,
                            optionalParameterName, optionalParameterNameDetails, optionalParameterDescription, optionalParameterDescriptionDetails, parameterAddressSelector,
                            physicalQuantity, defaultValue, minValue, maxValue, physicalQuantity?.UnitDefinitions?.FirstOrDefault(), fileSourceEnum: fileSourceEnum));
                    }
                }

                // A whitelist failure in any selector or optional parameter drops the transition,
                // while the remaining transitions are still processed.
                if (invalidData) continue;

                recordSetTransitionDefinitions.Add(new RecordSetTransitionDefinition(recordSetTransitionNode.Id, enumeration, enumEntry, recordSetTransitionVisible, transitionsOptionalParameters, parameterAddressSelectorList, fileSourceEnum));
            }

            // The result may hold zero transitions, for example when every Value node was skipped
            // or none existed.
            return new RecordSetTransitionsDescription(association.Id, recordSetTransitionDefinitions, fileSourceEnum);
        }
    }
}
