using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual.Associations
{
    /// <summary>
    /// Implementation of the <see cref="RecordSetGroupsDescriptionInterpreterBase"/>.
    /// </summary>
    public class RecordSetGroupsDescriptionInterpreterActual : RecordSetGroupsDescriptionInterpreterBase
    {
        /// <summary>
        /// Method that creates the association
        /// </summary>        
        /// <param name="association">The incoming Association</param>
        /// <param name="types">All types of our XMLImporter</param>
        /// <param name="fileSourceEnum">Enum for identify file sources</param>
        /// <returns>The created association or null if it cannot be created</returns>
        public static Association CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, IEnumerable<DataTypeDefinition> types, FileSourceEnum fileSourceEnum)
        {
            // Check if the incoming association is not null
            // and if the names of the two is equal
            // and if the given child nodes are equal to the wished nodes
            // Otherwise its not possible to create the association
            if (association?.AssociationNode == null
                || !Equals(association.AssociationName, AssociationName) 
                || association.AssociationNode.Any(x => !_rootContentNodeKeys.Contains(x.Key)))
            {
                // Any root key other than the data type name or Category rejects the whole
                // association, so a new node kind needs an entry in _rootContentNodeKeys first.
                return null;
            }

            // Get the Enum name first which is used as a filter
            var recordSetDataTypeKey = association
                .AssociationNode?.SingleOrDefault(x => x.Key == DataTypeName)?.Value;
                // Search for the RecordSetGroupEnum with the given name
                var recordSetEnum = types.SingleOrDefault(x =>
                    x.Name == recordSetDataTypeKey);

                // SingleOrDefault throws if the association has more than one data type node, or
                // if types holds two definitions with that name. A data type that is missing or is
                // not an enum returns null.
                if (association.AssociationNode == null || !(recordSetEnum is EnumDefinition))
                {
                    return null;
                }
                
            // Every category below takes its entries from this enum, so for example the value "A"
            // selects the enum possibility named "A".
            var recordSetGroupsDefis = (EnumDefinition) recordSetEnum;

            // Create the Record Set Groups that can contain all RecordSet groups that are inside the enum
            var recordSetGroupsDescriptions = new List<RecordSetGroup>();

            // Go trough all the Categories to find all associated RecordSet definitions to every RecordSetGroup
            foreach (var categoryNode in association.AssociationNode.Where(x => x?.Key == Category))
            {
                // Create a list that is can contain all wished values
                var recordSetGroupValueList = new List<EnumEntry>();

                // Start with getting the name of the RecordSetGroup 
                var name = categoryNode.Value;

                // Go trough all Values inside a Category until you find the value that has the same ID as the given CategoryValue
                // This gives the Association to the entry that should be in every Group
                if (categoryNode.AssociationNode1 != null)
                foreach (var categoryValue in categoryNode.AssociationNode1)
                {
                    // Only child nodes keyed as Value add entries; an unknown name adds a null
                    // entry instead of being skipped, so the group's list can contain nulls.
                    if (categoryValue.Key == Value)
                    {
                        // And add the Enum that matches the id in the RecordSetGroupEnum that matches the Id we got in the categoryValue
                        recordSetGroupValueList.Add(recordSetGroupsDefis.EnumPossibilities?.FirstOrDefault(x => x.Name == categoryValue.Value));
                    }
                }
                
                // Create from the EnumDefi with the matching id to the recordSetGroupValueList the type and add it to the description
                recordSetGroupsDescriptions.Add(new RecordSetGroup(categoryNode.Id,recordSetGroupsDefis, name, recordSetGroupValueList, fileSourceEnum));
            }

            // Create our Description that has all categories with all Definitions (always with applied filter)
            var outcome = new RecordSetGroupsDescription(association.Id, recordSetGroupsDescriptions, fileSourceEnum);

            // Give it back
            return outcome;
        }
        
        /// <summary>
        /// List of the possible root child nodes. 
        /// Should never change without changing the validation for the node as well.
        /// </summary>
        private static readonly IEnumerable<string> _rootContentNodeKeys = new[]
        {
            DataTypeName,
            Category
        };
    }
}
