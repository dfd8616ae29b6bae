/*
 * Merges containers of record sets from several product definitions into one container. Id and
 * Name come from the leading definition. Every record set of every contribution is tagged with its
 * product definition id and priority, grouped by the record set itself and turned into one
 * MergedRecordSetDefinition per group. The container never reports a conflict, and merge meta info
 * updates are passed on to each merged record set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet
{
    internal class MergedRecordSetsDefinition : MergedPropertyDefinition, IRecordSetsDefinition
    {
        public MergedRecordSetsDefinition(IEnumerable<MergeablePropertyDefinition> propertyDefinitions, MergedObjectProvider mergedObjectProvider) : base(propertyDefinitions)
        {
            var leadingDefinition = (IRecordSetsDefinition) LeadingDefinition;

            Id = leadingDefinition.Id;
            Name = leadingDefinition.Name;

            // The tuples keep the origin and priority of each record set so that the merged record
            // set can rebuild its list of MergeablePropertyDefinition objects.
            var allRecordSets = PropertyDefinitions.SelectMany(x => ((IRecordSetsDefinition) x.PropertyDefinition).RecordSets
                .Select(y => (y, x.ProductDefinitionId, x.Priority)));

            RecordSets = MergeRecordSets(allRecordSets, mergedObjectProvider);
        }
        
        public uint Id { get; }
        public string Name { get; }
        public IEnumerable<IRecordSetDefinition> RecordSets { get; }
        
        private IEnumerable<IRecordSetDefinition> MergeRecordSets(IEnumerable<(IRecordSetDefinition RecordSet, Guid ProductDefinitionId, uint Priority)> allRecordSets, MergedObjectProvider mergedObjectProvider)
        {
            // ToLookup uses the record set's own equality, so record sets that compare equal
            // across product definitions form one group. ToList builds every merged record set
            // right here in the constructor, so a missing merged enum or method throws at
            // construction time.
            var mergedReferencedPropertyDefinitions = allRecordSets
                .ToLookup(x => x.RecordSet)
                .Select(x => new MergedRecordSetDefinition(
                    x.Select(y => new MergeablePropertyDefinition(y.RecordSet, y.ProductDefinitionId, y.Priority)), mergedObjectProvider))
                .ToList();

            return mergedReferencedPropertyDefinitions;
        }
        
        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            return false;
        }

        protected override void UpdateSubElementsMergeMetaInfo(IEnumerable<Guid> productDefinitionIds)
        {
            // The ids are materialized once so that the base class and each record set receive the
            // same list instead of enumerating the input again; a null input stays null.
            var productDefinitionIdList = productDefinitionIds?.ToList();
            
            base.UpdateSubElementsMergeMetaInfo(productDefinitionIdList);
            
            foreach (var mergedTypedPropertyDefinition in RecordSets.OfType<MergedRecordSetDefinition>())
            {
                mergedTypedPropertyDefinition.UpdateMergeMetaInfo(productDefinitionIdList);
            }
        }
    }
}
