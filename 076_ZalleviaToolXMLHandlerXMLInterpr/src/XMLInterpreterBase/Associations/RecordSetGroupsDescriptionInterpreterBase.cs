/*
 * Merges a record-set-group description from one file source into the target description, editing
 * the target in place. Merging happens only when both share Id and Name. Groups are matched by
 * group Id: a source group either replaces its target twin or is appended. Per-source label flags
 * on each group record where it appears.
 */
using System.Linq;

using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations
{
    public class RecordSetGroupsDescriptionInterpreterBase
    {
        // XML basic format
        public static readonly string DataTypeName = "DataTypeName";
        public static readonly string Category = "Category";
        public static readonly string Value = "Value";

        public const string AssociationName = "RecordSetTypeToGroupDescription";

        /// <summary>
        /// Returns false when the target is not a RecordSetGroupsDescription or its Id or Name
        /// differs. Returns true without changes when the source is not one.
        /// </summary>
        public static bool MergeAssociations(
            Association targetAssociation,
            FileSourceEnum targetFileSourceEnum,
            Association sourceAssociation,
            FileSourceEnum sourceFileSourceEnum)
        {
            var targetRecordSetGroup = targetAssociation as RecordSetGroupsDescription;
            var sourceRecordSetGroup = sourceAssociation as RecordSetGroupsDescription;

            if (targetRecordSetGroup == null)
            {
                return false;
            }

            if (sourceRecordSetGroup == null)
            {
                return true;
            }

            if (sourceRecordSetGroup.Id != targetRecordSetGroup.Id)
            {
                return false;
            }

            if (sourceRecordSetGroup.Name != targetRecordSetGroup.Name)
            {
                return false;
            }

            if (sourceRecordSetGroup.RecordSetGroups != null)
            {
                var recordSetGroups = targetRecordSetGroup.RecordSetGroups;
                // First marks every existing target group as absent from the source file, so
                // groups the source no longer lists stay flagged that way.
                foreach (var item in recordSetGroups)
                {
                    item.SetIsInLabel(sourceFileSourceEnum, false);
                }

                foreach (var sourceItem in sourceRecordSetGroup.RecordSetGroups)
                {
                    // Example: target [1,2] merged with source [2,3] gives [1, source 2, source
                    // 3]. Source 2 is flagged present in the target label and source 3 absent.
                    var itemToMerge = targetRecordSetGroup.RecordSetGroups?.FirstOrDefault(x => x.Id == sourceItem.Id);

                    if (itemToMerge == null)
                    {
                        sourceItem.SetIsInLabel(targetFileSourceEnum, false);
                        recordSetGroups.Add(sourceItem);
                        continue;
                    }

                    // Copies file info from the replaced target item into the source item before
                    // the swap. Remove-then-Add moves the group to the end of the list.
                    sourceItem.UpdateFileInfoWrapperInformation(itemToMerge, targetFileSourceEnum, sourceFileSourceEnum);
                    sourceItem.SetIsInLabel(targetFileSourceEnum, true);
                    recordSetGroups.Remove(itemToMerge);
                    recordSetGroups.Add(sourceItem);
                }
            }

            return true;
        }
    }
}
