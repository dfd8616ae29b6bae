/*
 * Turns one association definition from a deserialized description into a record-set groups
 * description, or returns null if the definition doesn't fit. It accepts only the association
 * whose name equals the base class's association name, whose top-level nodes use only the
 * data-type-name and category keys, and whose named data type is an enum among the supplied types.
 * Each category node then becomes one group holding the enum entries named by its value child
 * nodes.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10.Associations
{
    public class RecordSetGroupsDescriptionInterpreterXSD0_10 : RecordSetGroupsDescriptionInterpreterBase
    {
        /// <summary>
        /// Keys allowed on top-level nodes; one node with any other key rejects the whole
        /// association.
        /// </summary>
        private static readonly IEnumerable<string> _rootContentNodeKeys =
            new[] { DataTypeName, Category };

        public static Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.Association CreateAssociation(
            ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association,
            IEnumerable<DataTypeDefinition> types,
            FileSourceEnum fileSourceEnum)
        {
            // The null-conditional makes a null association and a null node list both return null
            // instead of throwing.
            if (association?.AssociationNode == null ||
                !Equals(association.AssociationName, AssociationName))
            {
                return null;
            }

            if (association.AssociationNode.Any(x => !_rootContentNodeKeys.Contains(x.Key)))
            {
                return null;
            }

            // SingleOrDefault throws if two top-level nodes carry the data type key; if none does,
            // the key is null.
            var recordSetDataTypeKey = association.AssociationNode
                .SingleOrDefault(x => x.Key == DataTypeName)?
                .Value;
            var recordSetDataType = types.SingleOrDefault(x => x.Name == recordSetDataTypeKey);
            if (association.AssociationNode == null ||
                recordSetDataType is not EnumDefinition recordSetEnumType)
            {
                return null;
            }

            var groups = new List<RecordSetGroup>();
            foreach (var groupNode in association.AssociationNode.Where(x => x?.Key == Category))
            {
                // A child whose name matches no enum entry adds null here, as does an enum with no
                // entry list; children with keys other than Value are skipped.
                var categoryValues = new List<EnumEntry>();
                var groupName = groupNode.Value;
                foreach (var categoryValue in groupNode.AssociationNode1 ?? Enumerable.Empty<ZalleviaMotorcontrollerDescriptionCommonAssociationDefinitionAssociationNode>())
                {
                    if (categoryValue.Key == Value)
                    {
                        categoryValues.Add(recordSetEnumType.EnumPossibilities
                            ?.FirstOrDefault(x => x.Name == categoryValue.Value));
                    }
                }

                // Groups keep the order of the category nodes, and each takes its id from its
                // node.
                groups.Add(new RecordSetGroup(groupNode.Id, recordSetEnumType, groupName, categoryValues, fileSourceEnum));
            }

            return new RecordSetGroupsDescription(association.Id, groups, fileSourceEnum);
        }
    }
}
