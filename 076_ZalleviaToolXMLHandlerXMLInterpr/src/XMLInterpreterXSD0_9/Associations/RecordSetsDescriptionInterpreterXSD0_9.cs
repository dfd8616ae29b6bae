/*
 * Builds a RecordSetsDescription from an association node. After the name and root-key checks, it
 * resolves the enum type named by DataTypeName and turns each Value child into a
 * RecordSetDefinition that links an enum entry to a method definition. The method is found by
 * parsing the child's MethodDefinitionId text as an unsigned number and matching it against
 * MethodIdentifier.Id. Problems at the root return null, while malformed Value children are
 * skipped one by one.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSet;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_9.Associations
{
    /// <summary>
    ///     Interpretes a recordset-description of *.zalleviaMotorcontrollerDescription
    /// </summary>
    public class RecordSetsDescriptionInterpreterXSD0_9 : RecordSetsDescriptionInterpreterBase
    {
        /// <summary>
        /// Keys allowed under a Value child; a child holding any other key is skipped.
        /// </summary>
        private static readonly IEnumerable<string> _recordSetTransitionNodeKeys = new[] {MethodDefinitionId};
        private static readonly IEnumerable<string> _rootContentNodeKeys = new[] {DataTypeName,Value};

        /// <summary>
        ///     Interpretes a recordset-description of *.zalleviaMotorcontrollerDescription
        /// </summary>
        public static Data.Associations.Association CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IEnumerable<DataTypeDefinition> types, IEnumerable<IMethodDefinition> methodDefinitions,
            FileSourceEnum fileSourceEnum)
        {
            if (association?.AssociationNode == null ||
                !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            // The root may hold only DataTypeName and Value keys, and anything else rejects the
            // whole association.
            if (association.AssociationNode.Any(x => !_rootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            var recordSetDataTypeKey =
                association.AssociationNode
                    ?.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            var recordSetDataType = types.SingleOrDefault(x => x.Name == recordSetDataTypeKey);

            if (!(recordSetDataType is EnumDefinition enumDefinition))
            {
                return null;
            }

            List<RecordSetDefinition> recordSetDefinitions = new List<RecordSetDefinition>();
            foreach (var recordSetTransitionNode in association.AssociationNode.Where(
                x => x?.Key == Value))
            {
                // A Value node without children, or with any child key other than
                // MethodDefinitionId, is skipped without producing a definition.
                if (recordSetTransitionNode?.AssociationNode1 == null ||
                    recordSetTransitionNode.AssociationNode1.Any(x => !_recordSetTransitionNodeKeys.Contains(x.Key)))
                {
                    continue;
                }

                // name is the enum entry whose Name equals the node's Value, or null if none
                // matches.
                var name = enumDefinition.EnumPossibilities
                    ?.FirstOrDefault(x => x.Name == recordSetTransitionNode.Value);

                var methodDefKeyStr = recordSetTransitionNode.AssociationNode1
                    ?.SingleOrDefault(x => x.Key == MethodDefinitionId)?.Value;

                var methodDefKeyInt = 0U;
                // TryParse fails on null, negative or non-numeric text such as "-1" or "abc",
                // which leaves methodDefinition null; "17" gives 17U.
                var success = uint.TryParse(methodDefKeyStr, out methodDefKeyInt);

                IMethodDefinition methodDefinition = null;
                if (success)
                {
                    // SingleOrDefault throws InvalidOperationException if two method definitions
                    // share this identifier.
                    methodDefinition = methodDefinitions.SingleOrDefault(x => x.MethodIdentifier.Id == methodDefKeyInt);
                }

                // The definition is added even when name or methodDefinition is null.
                recordSetDefinitions.Add(new RecordSetDefinition(recordSetTransitionNode.Id, enumDefinition, name,
                    methodDefinition, fileSourceEnum));
            }

            return new RecordSetsDescription(association.Id, recordSetDefinitions, fileSourceEnum);
        }
    }
}
