using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9.Associations
{
    /// <summary>
    ///     Interpreter for RecordSet association information
    /// </summary>
    internal class RecordSetsDescriptionInterpreterXSD0_9 : RecordSetsDescriptionInterpreterBase
    {
        /// <summary>
        ///     Defines valid record set node keys
        /// </summary>
        private static readonly IEnumerable<string> RecordSetNodeKeys = new[]
        {
            MethodDefinitionId
        };

        /// <summary>
        ///     Defines valid root content keys
        /// </summary>
        private static readonly IEnumerable<string> RootContentNodeKeys = new[]
        {
            DataTypeName,
            Value
        };

        /// <summary>
        ///     Create <see cref="RecordSetsDefinition" /> raw data as Engp related property model
        /// </summary>
        /// <param name="association">Raw load data</param>
        /// <param name="engpXmlInterpretedObjectProvider">Reference to object provider for AssociationNode involved RecordSets</param>
        /// <returns>See <see cref="RecordSetsDefinition" /> for details</returns>
        public static AssociationDefinition CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // check for null association, invalid association name
            if (association?.AssociationNode == null || !Equals(association.AssociationName, AssociationName))
            {
                // Null tells the caller this entry is not a record set association.
                return null;
            }

            // check for missing root-content keys
            if (association.AssociationNode.Any(x => !RootContentNodeKeys.Contains(x.Key)))
            {
                // Root keys are limited to the data type name and values; any other key rejects
                // the association.
                return null;
            }

            // Throws when the data type name key occurs more than once.
            var dataTypeName = association.AssociationNode?.SingleOrDefault(x => x.Key == DataTypeName)?.Value;

            // dataTypeName must refer to an enum data type (EnumDataType)
            if (!(engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataTypeName) is IEnumDataTypeDefinition enumDataTypeDefinition))
            {
                // Record sets must be keyed by an enumeration, so any other data type returns
                // null.
                return null;
            }

            var recordSets = new List<RecordSetDefinition>();
            foreach (var recordSetNode in association.AssociationNode.Where(x => x?.Key == Value))
            {
                // A record set with children other than a method definition id is skipped silently
                // while the rest continue.
                if (recordSetNode.AssociationNode1?.Length > 0 && recordSetNode.AssociationNode1.Any(x => !RecordSetNodeKeys.Contains(x.Key)))
                {
                    continue;
                }

                // Null when no enum entry's default name equals the node value; the record set is
                // still created.
                var enumEntry = enumDataTypeDefinition.EnumEntries?.FirstOrDefault(x => x.Name.DefaultValue == recordSetNode.Value);

                // read method node id within record set node and convert to index in method definitions (parsed while methods interpretation)
                var methodScopeDescriptionId = recordSetNode.AssociationNode1?.SingleOrDefault(x => x.Key == MethodDefinitionId)?.Value;

                // No children means a record set with static record templates only and no method.
                if (recordSetNode.AssociationNode1?.FirstOrDefault() == null)
                {
                    // there was no method node id available - simply create record set with static record templates only
                    recordSets.Add(new RecordSetDefinition(recordSetNode.Id, enumDataTypeDefinition, enumEntry));
                }
                else if (methodScopeDescriptionId != null)
                {
                    // was able to get a MethodDefinitionId, add the parsed method to record set as RecordTemplate
                    var isIdParsedSuccessfully = uint.TryParse(methodScopeDescriptionId, out var id);
                    // Stays null when the id is not an unsigned integer, so a record set with an
                    // unparseable id is added without a method rather than dropped.
                    IMethodDefinition methodDefinition = null;

                    if (isIdParsedSuccessfully)
                    {
                        // Methods must already be interpreted for this lookup to find them.
                        methodDefinition = engpXmlInterpretedObjectProvider.GetMethodDefinition(id);
                    }

                    recordSets.Add(new RecordSetDefinition(recordSetNode.Id, enumDataTypeDefinition, enumEntry, methodDefinition));
                }
            }

            // An association whose value nodes were all skipped still yields a definition with an
            // empty list.
            return new RecordSetsDefinition(association.Id, recordSets);
        }
    }
}
