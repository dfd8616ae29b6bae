/*
 * Builds a RecordSetGroupsDescription from one parsed association node. It checks the node's name
 * and root keys, resolves the enum data type named by DataTypeName, and turns each Category child
 * into a RecordSetGroup of enum entries. All checks run before anything is built, and any failed
 * check returns null rather than a partial description.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_9.Associations
{
    /// <summary>
    ///     Interpretes a recordset-group-description of *.zalleviaMotorcontrollerDescription
    /// </summary>
    public class RecordSetGroupsDescriptionInterpreterXSD0_9 : RecordSetGroupsDescriptionInterpreterBase
    {
        /// <summary>
        /// All keys which has to be present in the root-association-node
        /// </summary>
        private static readonly IEnumerable<string> _rootContentNodeKeys = new[] { DataTypeName, Category };
        
        /// <summary>
        ///     Interpretes a recordset-group-description of *.zalleviaMotorcontrollerDescription
        /// </summary>
        public static Data.Associations.Association CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IEnumerable<DataTypeDefinition> types, FileSourceEnum fileSourceEnum)
        {
            // Rejects a missing association, a missing node list, or an association whose name
            // differs from the AssociationName inherited from the base interpreter.
            if (association?.AssociationNode == null ||
                !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            // Only DataTypeName and Category keys may appear at the root, and a single other key
            // rejects the whole association. An empty root list passes this check.
            if (association.AssociationNode.Any(x => !_rootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws InvalidOperationException if the root holds two DataTypeName
            // entries, and yields null if it holds none.
            var recordSetDataTypeKey = association.AssociationNode
                ?.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
            var recordSetDataType = types.SingleOrDefault(x => x.Name == recordSetDataTypeKey);

            // The referenced type must be an enum, because every category value is looked up among
            // its EnumPossibilities.
            if (!(association.AssociationNode != null &&
                  recordSetDataType is EnumDefinition enumDefinition))
            {
                return null;
            }

            List<RecordSetGroup> groupDefinitions = new List<RecordSetGroup>();
            // Each Category child becomes one group: its Value is the group name and its Id is the
            // group id.
            foreach (var group in association.AssociationNode.Where(
                x => x?.Key == Category))
            {
                List<EnumEntry> categories = new List<EnumEntry>();
                var name = group.Value;
                // Children with other keys are skipped without notice, and a null child list
                // leaves the group empty.
                if (group.AssociationNode1 != null)
                foreach (var categoryValue in group.AssociationNode1)
                {
                    if (categoryValue.Key == Value)
                    {
                        // A value with no matching enum entry, or an enum whose possibilities are
                        // null, adds a null entry. So the list always has one element per Value
                        // child.
                        EnumEntry category =
                            enumDefinition.EnumPossibilities?.FirstOrDefault(x => x.Name == categoryValue.Value);
                        categories.Add(category);
                    }
                }

                groupDefinitions.Add(new RecordSetGroup(group.Id, enumDefinition, name, categories, fileSourceEnum));
            }

            return new RecordSetGroupsDescription(association.Id, groupDefinitions, fileSourceEnum);
        }
    }
}
