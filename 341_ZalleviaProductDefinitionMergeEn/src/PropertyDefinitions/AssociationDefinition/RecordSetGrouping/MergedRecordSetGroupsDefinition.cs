/*
 * Merges record-set-groups definitions from several products. Groups from all sources are tagged
 * with their product id and priority and grouped by equality. For each group the highest-priority
 * source decides id, enum and entries, while the names of all sources are merged. The enum and its
 * entries are re-resolved against the merged enum definition from the provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping
{
    internal class MergedRecordSetGroupsDefinition : MergedAssociationDefinition, IRecordSetGroupsDefinition
    {
        public MergedRecordSetGroupsDefinition(IEnumerable<MergeablePropertyDefinition> propertyDefinitions, MergedObjectProvider mergedObjectProvider) : base(propertyDefinitions)
        {
            var allRecordSetGroups = PropertyDefinitions.SelectMany(x =>
                ((IRecordSetGroupsDefinition)x.PropertyDefinition).RecordSetGroups.Select(
                    y => (item1: y, productDefinitionId: x.ProductDefinitionId, priority: x.Priority)));


            // ToList runs the merge once in the constructor, so a missing merged enum throws here
            // rather than on later reads.
            RecordSetGroups = MergeRecordSetGroups(allRecordSetGroups, mergedObjectProvider).ToList();
        }

        public IEnumerable<IRecordSetGroup> RecordSetGroups { get; }

        private IEnumerable<IRecordSetGroup> MergeRecordSetGroups(IEnumerable<(IRecordSetGroup item1, Guid productDefinitionId, uint priority)> allRecordSetGroups, MergedObjectProvider mergedObjectProvider)
        {
            var result = new List< IRecordSetGroup>();
            
            // Equal groups from different products end up under one key.
            var recordSetGroupDefinitionsPerId = allRecordSetGroups.ToLookup(x => x.item1);

            foreach (var recordSetGroupDefinitions in recordSetGroupDefinitionsPerId)
            {
                // OrderByDescending is stable, so with priorities 1, 3, 3 the first source with
                // priority 3 in input order wins.
                var winningRecordSetGroupDefinition = recordSetGroupDefinitions.OrderByDescending(x => x.priority).First();

                // The pattern match fails on null or on a result that is not an enum definition,
                // which leads to the exception below.
                if (mergedObjectProvider.GetMergedObject(winningRecordSetGroupDefinition.item1.EnumDefinition) is IEnumDataTypeDefinition mergedEnumDataTypeDefinition)
                {
                    // Names are merged from every source in the group, not only from the winner.
                    var mergedLocalizedStrings = MergeLocalizedString(recordSetGroupDefinitions.Select(x => x.item1.Name));

                    // Entries come from the winner but are looked up by Index in the merged enum,
                    // so the group refers to entries of the merged enum instead of one product's
                    // enum.
                    result.Add(new RecordSetGroup(winningRecordSetGroupDefinition.item1.Id, mergedEnumDataTypeDefinition, mergedLocalizedStrings, winningRecordSetGroupDefinition.item1.EnumEntries.Select(x => mergedEnumDataTypeDefinition.GetEnumEntry(x.Index))));
                } else
                {
                    throw new ProductDefinitionMergeException("mergedEnumDataTypeDefinition is null");
                }
            }

            return result;

        }

        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            // Record set groups never report a conflict here; disagreements are settled by
            // priority above.
            return false;
        }
    }
}
