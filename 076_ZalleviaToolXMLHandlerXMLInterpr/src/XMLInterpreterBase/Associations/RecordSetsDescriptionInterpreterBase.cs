/*
 * Merges one record set description into another with the same Id and Name, changing the target's
 * RecordSets list in place. MergeAssociations returns false when the target is not a
 * RecordSetsDescription or the Id or Name differs. It returns true when the source is not one,
 * leaving the target untouched. Unlike the transition merge, list lengths are not compared. Every
 * target record set is flagged false for the source file. Each source record set is then appended
 * as new, or put in the exact position of its Id match.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSet;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Linq;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterBase.Associations
{
    public class RecordSetsDescriptionInterpreterBase
    {      

        /// <summary>
        /// Association text for this class; it is a fixed string and is not derived from the class
        /// or type name.
        /// </summary>
        public const string AssociationName = "RecordSetTypeToMethodDescription";

        /// <summary>
        /// nameof keeps each string equal to its field name, e.g. MethodDefinitionId holds
        /// "MethodDefinitionId"; this set has MethodDefinitionId where the transition interpreter
        /// has ParameterAddressSelectorValue.
        /// </summary>
        public static readonly string DataTypeName = nameof(DataTypeName);
        public static readonly string Value = nameof(Value);
        public static readonly string MethodDefinitionId = nameof(MethodDefinitionId);
        public static readonly string OptionalParameter = nameof(OptionalParameter);
        public static readonly string ParameterAddressSelector = nameof(ParameterAddressSelector);
        public static readonly string Visible = nameof(Visible);
        public static readonly string Name = nameof(Name);
        public static readonly string PhysicalQuantitySymbol = nameof(PhysicalQuantitySymbol);
        public static readonly string Description = nameof(Description);
        public static readonly string AxisId = nameof(AxisId);
        public static readonly string Id = nameof(Id);
        public static readonly string Indexer = nameof(Indexer);
        public static readonly string ListIndexer = nameof(ListIndexer);
        public static readonly string DefaultParameterArrayIndex = nameof(DefaultParameterArrayIndex);
        public static readonly string DefaultParameterInstanceNumber = nameof(DefaultParameterInstanceNumber);
        public static readonly string DefaultParameterDataId = nameof(DefaultParameterDataId);
        public static readonly string DefaultParameterAxis = nameof(DefaultParameterAxis);
        public static readonly string MinimumParameterArrayIndex = nameof(MinimumParameterArrayIndex);
        public static readonly string MinimumParameterInstanceNumber = nameof(MinimumParameterInstanceNumber);
        public static readonly string MinimumParameterDataId = nameof(MinimumParameterDataId);
        public static readonly string MinimumParameterAxis = nameof(MinimumParameterAxis);
        public static readonly string MaximumParameterArrayIndex = nameof(MaximumParameterArrayIndex);
        public static readonly string MaximumParameterInstanceNumber = nameof(MaximumParameterInstanceNumber);
        public static readonly string MaximumParameterDataId = nameof(MaximumParameterDataId);
        public static readonly string MaximumParameterAxis = nameof(MaximumParameterAxis);
        public static readonly string RefusePluginMinimumValue = nameof(RefusePluginMinimumValue);
        public static readonly string RefusePluginMaximumValue = nameof(RefusePluginMaximumValue);
        public static readonly string DefaultUnitSymbol = nameof(DefaultUnitSymbol);
        /// <summary>
        /// These three are not readonly, so any code can overwrite them at runtime.
        /// </summary>
        public static string DefaultValue = nameof(DefaultValue);

        public static string MinimumValue = nameof(MinimumValue);

        public static string MaximumValue = nameof(MaximumValue);

        public static bool MergeAssociations(Association targetAssociation, FileSourceEnum targetFileSourceEnum,
            Association sourceAssociation, FileSourceEnum sourceFileSourceEnum)
        {
            if (!(targetAssociation is RecordSetsDescription target))
            {
                return false;
            }

            if (!(sourceAssociation is RecordSetsDescription source))
            {
                // A null or differently typed source yields true with no changes made.
                return true;
            }

            if (source.Id != target.Id)
            {
                return false;
            }

            if(source.Name != target.Name)
            {
                return false;
            }

            if (source.RecordSets != null)
            {
                // The loops below work on the target's own list, so the merge is kept on the target.
                var targetRecordSets = target.RecordSets;

                // Runs before the matching loop, so once the loop ends only record sets absent
                // from the source still carry this false flag.
                foreach (var item in targetRecordSets)
                {
                    item.SetIsInLabel(sourceFileSourceEnum, false);
                }
                
                foreach (var sourceItem in source.RecordSets)
                {
                    // The first record set with the same Id wins. Items added earlier in this loop
                    // sit in the same list and are searched too, so a repeated Id in the source
                    // replaces the item added just before it.
                    var matchingItemInTarget = target.RecordSets?.FirstOrDefault(x => x.Id == sourceItem.Id);

                    if (matchingItemInTarget == null)
                    {
                        sourceItem.SetIsInLabel(targetFileSourceEnum, false);
                        targetRecordSets.Add(sourceItem);
                    }
                    else
                    {
                        sourceItem.UpdateFileInfoWrapperInformation(matchingItemInTarget,targetFileSourceEnum,   sourceFileSourceEnum);
                        sourceItem.SetIsInLabel(targetFileSourceEnum, true);
                        // Indexed replacement keeps the list order: for target [A, B, C] and a
                        // source B, the result is [A, B', C].
                        targetRecordSets[targetRecordSets.IndexOf(matchingItemInTarget)] = sourceItem;
                    }
                }
            }

            return true;
        }
    }
}
