/*
 * Builds a record-sets description from an association definition by pairing values of an enum
 * data type with method definitions, or returns null if the definition doesn't fit. The
 * association name must match, top-level nodes may use only the data-type-name and value keys, and
 * the named type must be an enum among the supplied types. Each value node whose children use only
 * the method-id key yields one record-set definition: its enum entry is found by the node's value
 * and its method by the id parsed from the child.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSet;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10.Associations
{
    public class RecordSetsDescriptionInterpreterXSD0_10 : RecordSetsDescriptionInterpreterBase
    {
        private static readonly IEnumerable<string> _rootContentNodeKeys =
            new[] { DataTypeName, Value };

        /// <summary>
        /// Keys allowed on the children of a value node.
        /// </summary>
        private static readonly IEnumerable<string> _recordSetTransitionNodeKeys =
            new[] { MethodDefinitionId };

        public static Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.Association CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IEnumerable<DataTypeDefinition> types,
            IEnumerable<IMethodDefinition> methodDefinitions,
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

            var recordSetDataTypeKey = association.AssociationNode
                .SingleOrDefault(x => x.Key == DataTypeName)
                ?.Value;
            var recordSetDataType = types.SingleOrDefault(x => x.Name == recordSetDataTypeKey);
            if (recordSetDataType is not EnumDefinition recordSetEnumType)
            {
                return null;
            }

            var recordSetDefinitions = new List<RecordSetDefinition>();
            foreach (var recordSetTransitionNode in association.AssociationNode
                         .Where(x => x?.Key == Value))
            {
                // Unlike the top-level key check, a bad value node is only skipped, so the rest of
                // the association is still built.
                if (recordSetTransitionNode?.AssociationNode1 == null ||
                    recordSetTransitionNode.AssociationNode1
                        .Any(x => !_recordSetTransitionNodeKeys.Contains(x.Key)))
                {
                    continue;
                }

                // An unmatched name gives a null entry, and the definition is still added with it.
                var recordSetValue = recordSetEnumType.EnumPossibilities
                    ?.FirstOrDefault(x => x.Name == recordSetTransitionNode.Value);
                var methodIdStr = recordSetTransitionNode.AssociationNode1
                    .SingleOrDefault(x => x.Key == MethodDefinitionId)?
                    .Value;
                // uint.TryParse fails on null, non-numeric, negative or too-large text. For
                // example "42" gives 42, which is matched against MethodIdentifier.Id, while "-1"
                // leaves the method null and the definition is still added.
                var isValidId = uint.TryParse(methodIdStr, out var methodId);
                IMethodDefinition method = null;
                if (isValidId)
                {
                    // SingleOrDefault throws if two method definitions share the id.
                    method = methodDefinitions.SingleOrDefault(x => x.MethodIdentifier.Id == methodId);
                }

                recordSetDefinitions.Add(new RecordSetDefinition(recordSetTransitionNode.Id, recordSetEnumType,
                    recordSetValue, method, fileSourceEnum));
            }

            return new RecordSetsDescription(association.Id, recordSetDefinitions, fileSourceEnum);
        }
    }
}
