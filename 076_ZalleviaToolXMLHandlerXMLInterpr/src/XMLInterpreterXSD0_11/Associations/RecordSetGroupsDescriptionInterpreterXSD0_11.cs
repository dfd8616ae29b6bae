/*
 * Turns one parsed association definition into a RecordSetGroupsDescription, or returns null when
 * the definition is not of this kind or breaks its shape rules. The root node may hold only a data
 * type name entry and category entries, and the named type must resolve to an enum among the
 * supplied types. Each category becomes one RecordSetGroup, and its values are looked up by name
 * among that enum's possibilities.
 */
using System.Collections.Generic;
using System.Linq;

using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping;
using Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_11.Associations
{
    public class RecordSetGroupsDescriptionInterpreterXSD0_11 : RecordSetGroupsDescriptionInterpreterBase
    {
        /// <summary>
        /// Lists the only keys allowed directly under the association node; any other key rejects
        /// the whole association.
        /// </summary>
        private static readonly IEnumerable<string> _rootContentNodeKeys = new[] { DataTypeName, Category };

        public static Association CreateAssociation(ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition association, IEnumerable<DataTypeDefinition> types, FileSourceEnum fileSourceEnum)
        {
            Association result;
            // The static object.Equals handles null, so a missing association name fails the match
            // instead of throwing.
            if (association?.AssociationNode == null ||
                !Equals(association.AssociationName, AssociationName))
            {
                result = null;
            }
            else if (association.AssociationNode.Any(x => !_rootContentNodeKeys.Contains(x.Key)))
            {
                result = null; // Only with the two known keys per definition
            }
            else
            {
                // SingleOrDefault throws if the node holds more than one data type name entry; if
                // there is none, the key is null.
                var recordSetDataTypeKey = association.AssociationNode.SingleOrDefault(x => x.Key == DataTypeName)
                    ?.Value;
                // This also throws when two of the supplied types share the requested name.
                var recordSetDataType = types.SingleOrDefault(x => x.Name == recordSetDataTypeKey);

                if (association.AssociationNode is null ||
                !(recordSetDataType is EnumDefinition))
                {
                    result = null; // The corresponding enum must be defined
                }
                else
                {
                    var enumDataType = (EnumDefinition)recordSetDataType;

                    var recordSetGroups = new List<RecordSetGroup>();
                    // Process one or multiple Category's
                    foreach (var category in association.AssociationNode.Where(x => x?.Key == Category))
                    {
                        // A category without child nodes gets an empty value list, and child
                        // entries with keys other than Value are skipped.
                        var categoryValues = new List<EnumEntry>();
                        var categoryName = category.Value;
                        // Process multiple Value's per Category
                        if (category.AssociationNode1 != null)
                        foreach (var categoryValue in category.AssociationNode1)
                        {
                            if (categoryValue.Key == Value)
                            {
                                // If a value is not found in the enumDataType the value is null -> No sense -> filter them later
                                categoryValues.Add(enumDataType.EnumPossibilities?.FirstOrDefault(x => x.Name == categoryValue.Value));
                            }
                        }

                        // Add the category to the recordSetGroups
                        recordSetGroups.Add(
                            new RecordSetGroup(
                                category.Id,
                                enumDataType,
                                categoryName,
                                categoryValues, fileSourceEnum));
                    }

                    // Example: two Category entries give a description with two groups, both tied
                    // to the same enum and file source, under the association's own Id.
                    result = new RecordSetGroupsDescription(
                        association.Id,
                        recordSetGroups, fileSourceEnum);
                }
            }
            return result;
        }
    }
}
