/*
 * Builds a RecordSetTransitionsDescription from a parsed association tree, resolving names against
 * the given data types, data definitions and physical quantities. The root may hold only
 * DataTypeName and Value nodes, and DataTypeName must name an EnumDefinition; otherwise the result
 * is null. Each Value node becomes one transition bound to the enum entry of the same name. Its
 * OptionalParameter children become parameter infos, and any attribute they lack falls back to the
 * matching data definition. A transition is dropped when it, or any of its optional parameters,
 * carries a key outside the allowed lists.
 */
using System.Collections.Generic;
using System.Linq;

using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetTransition;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10.Associations
{
    public class RecordSetTransitionsDescriptionInterpreterXSD0_10 : RecordSetTransitionsDescriptionInterpreterBase
    {
        /// <summary>
        /// Child keys an OptionalParameter node may carry; any other key drops the whole enclosing
        /// transition.
        /// </summary>
        private static readonly IEnumerable<string> _optionalParameterContentNodeKeys = new[]
        {
            Visible,
            Name,
            DataTypeName,
            Description,
            PhysicalQuantitySymbol
        };

        /// <summary>
        /// A Value node with any child key other than OptionalParameter is skipped.
        /// </summary>
        private static readonly IEnumerable<string> _recordSetTransitionNodeKeys = new[]
        {
            OptionalParameter
        };

        /// <summary>
        /// Keys allowed directly under the root; any other key makes CreateAssociation return null.
        /// </summary>
        private static readonly IEnumerable<string> _rootContentNodeKeys = new[]
        {
            DataTypeName,
            Value
        };

        public static Association CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IEnumerable<DataTypeDefinition> types,
            IEnumerable<ZalleviaMotorcontrollerDescriptionCommonDataDefinition> dataDefinitions,
            IEnumerable<PhysicalQuantity> physicalQuantities,
            FileSourceEnum fileSourceEnum)
        {
            if (association?.AssociationNode == null ||
                !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            if (association.AssociationNode.Any(x => !_rootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws if the root holds more than one DataTypeName node.
            var recordSetTransitionDataTypeKey = association.AssociationNode.SingleOrDefault(x =>
                x.Key == DataTypeName)?.Value;

            var dataType = types.SingleOrDefault(x =>
                x.Name == recordSetTransitionDataTypeKey);

            // Only an enum type is accepted, since each transition is identified by one of its
            // possibilities.
            if (!(dataType is EnumDefinition recordSetTransitionDataTypeDefinition))
            {
                return null;
            }

            var recordSetTransitions = new List<RecordSetTransitionDefinition>();

            foreach (var recordSetTransitionNode in association.AssociationNode.Where(x =>
                x?.Key == Value))
            {
                if (recordSetTransitionNode?.AssociationNode1 != null &&
                    recordSetTransitionNode.AssociationNode1.Any(x =>
                        !_recordSetTransitionNodeKeys.Contains(x.Key)))
                {
                    continue;
                }

                var optionalParameters = new List<AssociationParameterInfo>();
                var isDefault = false;

                // Null when no possibility has the node's text as its name; the transition is
                // still created with a null entry.
                var enumEntry = recordSetTransitionDataTypeDefinition.EnumPossibilities?
                    .FirstOrDefault(x =>
                        x.Name == recordSetTransitionNode?.Value);

                // When set, the transition is discarded instead of added. Only a disallowed key
                // inside an optional parameter sets it.
                var add = false;

                if (recordSetTransitionNode?.AssociationNode1 != null)
                {
                    foreach (var innerAssociationTransitionNode in recordSetTransitionNode
                        .AssociationNode1)
                    {
                        if (!Equals(innerAssociationTransitionNode?.Key,
                            OptionalParameter))
                        {
                            continue;
                        }

                        if (innerAssociationTransitionNode?.AssociationNode1 != null &&
                            innerAssociationTransitionNode.AssociationNode1.Any(x =>
                                !_optionalParameterContentNodeKeys.Contains(x.Key)))
                        {
                            // Stops scanning the remaining parameters because the whole transition
                            // is dropped anyway.
                            add = true;
                            break;
                        }

                        // Matches the definition Id's string form against the node text, e.g. Id
                        // 42 matches "42". Parameters with no match are ignored.
                        var dataDefinition = dataDefinitions.FirstOrDefault(x =>
                            x.Id.ToString() == innerAssociationTransitionNode?.Value);

                        if (dataDefinition == null)
                        {
                            continue;
                        }

                        var visible =
                            innerAssociationTransitionNode.AssociationNode1?.SingleOrDefault(
                                x =>
                                    x.Key == Visible)?.Value;

                        // Case-insensitive comparison with "true": "True" counts as visible, while
                        // "1", "yes" or a missing Visible node count as hidden.
                        var visibleBool = visible != null && visible.ToLower() == true.ToString().ToLower();

                        // The parameter with this data Id is never listed as a parameter. Its
                        // visibility sets the transition's isDefault flag instead, and a later
                        // such parameter overwrites an earlier one.
                        if (dataDefinition.Id == 1834u)
                        {
                            isDefault = visibleBool;

                            continue;
                        }

                        // Hidden parameters are omitted. A missing child list makes visible null,
                        // so every parameter reaching the lines below has a non-null
                        // AssociationNode1.
                        if (!visibleBool)
                        {
                            continue;
                        }

                        // Name, DataTypeName, Description and PhysicalQuantitySymbol each override
                        // the data definition's value when present and fall back to it when
                        // absent. A missing Name or Description node Id becomes 0.
                        var nameToDisplay = innerAssociationTransitionNode.AssociationNode1
                            .SingleOrDefault(x =>
                                x.Key == Name)?.Value;

                        var nameValueId = innerAssociationTransitionNode.AssociationNode1
                            .SingleOrDefault(x =>
                                x.Key == Name)?.Id;

                        if (nameToDisplay == null)
                        {
                            nameToDisplay = dataDefinition.Name;
                        }

                        if (nameValueId == null)
                        {
                            nameValueId = 0;
                        }

                        var dataTypeName = innerAssociationTransitionNode.AssociationNode1
                            .SingleOrDefault(
                                x =>
                                    x.Key == DataTypeName)?.Value;

                        if (dataTypeName == null)
                        {
                            dataTypeName = dataDefinition.DataTypeName;
                        }

                        // Null when no type has this name. The result feeds the min, max and
                        // default lookups below.
                        var innerDataTypeDefinition = types.SingleOrDefault(x =>
                            x.Name == dataTypeName);

                        var description = innerAssociationTransitionNode.AssociationNode1
                            .SingleOrDefault(
                                x =>
                                    x.Key == Description)?.Value;

                        var descriptionValueId =
                            innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(
                                x =>
                                    x.Key == Description)?.Id;

                        if (description == null)
                        {
                            description = dataDefinition.Description;
                        }

                        if (descriptionValueId == null)
                        {
                            descriptionValueId = 0;
                        }

                        var physicalQuantitySymbol =
                            innerAssociationTransitionNode.AssociationNode1.SingleOrDefault(
                                x =>
                                    x.Key == PhysicalQuantitySymbol)?.Value;

                        if (physicalQuantitySymbol == null)
                        {
                            physicalQuantitySymbol = dataDefinition.PhysicalQuantitySymbol;
                        }

                        // The unit passed on is the first unit definition of the matched quantity,
                        // or null when no quantity matches.
                        var physicalQuantity =
                            physicalQuantities.SingleOrDefault(x =>
                                x.XmlSymbol == physicalQuantitySymbol);

                        var minValue = DeviceXmlInterpreterXSD0_10.MinValueOfTypeDefinition(innerDataTypeDefinition);
                        var maxValue = DeviceXmlInterpreterXSD0_10.MaxValueOfTypeDefinition(innerDataTypeDefinition);
                        var defaultValue =
                            DeviceXmlInterpreterXSD0_10.DefaultValueOfTypeDefinition(innerDataTypeDefinition);

                        optionalParameters.Add(new AssociationParameterInfo(
                            innerAssociationTransitionNode.Id,
                            dataDefinition.Id,
                            innerDataTypeDefinition,
                            nameToDisplay,
                            nameValueId.GetValueOrDefault(),
                            description,
                            descriptionValueId.GetValueOrDefault(),
                            null,
                            physicalQuantity,
                            defaultValue,
                            minValue,
                            maxValue,
                            physicalQuantity?.UnitDefinitions?.FirstOrDefault(),
                            null,
                            null,
                            null,
                            null,
                            false,
                            false,
                            fileSourceEnum));
                    }
                }

                if (!add)
                {
                    recordSetTransitions.Add(new RecordSetTransitionDefinition(
                        recordSetTransitionNode.Id,
                        recordSetTransitionDataTypeDefinition,
                        enumEntry,
                        isDefault,
                        optionalParameters,
                        null,
                        fileSourceEnum));
                }
            }

            // Built even when no transitions survive, so a root that passes the checks above
            // yields a description, possibly with an empty list.
            var recordSetTransitionsDescription = new RecordSetTransitionsDescription(
                association.Id,
                recordSetTransitions,
                fileSourceEnum);

            return recordSetTransitionsDescription;
        }
    }
}
