/*
 * Merges the record set transition lists of several product definitions into one list. Each
 * transition is tagged with its product definition id and priority, and equal transitions are
 * grouped. Each group becomes one MergedRecordSetTransitionDefinition that runs its own conflict
 * check. This list level never reports a conflict and passes merge metadata updates down to its
 * merged children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
using Zallevia.ProductDefinition.Merge.Interfaces;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition
{
    internal class MergedRecordSetTransitionsDefinition : MergedAssociationDefinition, IRecordSetTransitionsDefinition
    {
        public MergedRecordSetTransitionsDefinition(
            IEnumerable<MergeablePropertyDefinition> propertyDefinitions,
            MergedObjectProvider mergedObjectProvider)
            : base(propertyDefinitions)
        {
            var allRecordSetTransitions = PropertyDefinitions
                .SelectMany(x =>
                    ((IRecordSetTransitionsDefinition) x.PropertyDefinition).RecordSetTransitions
                    .Select(y => (y, x.ProductDefinitionId, x.Priority)));

            // ToList builds the children once; a lazy sequence would make new instances on each
            // read, and the metadata update below would reach objects that are then thrown away.
            RecordSetTransitions = MergeRecordSetTransitions(allRecordSetTransitions, mergedObjectProvider).ToList();
        }

        public IEnumerable<IRecordSetTransitionDefinition> RecordSetTransitions { get; }

        /// <summary>
        /// ToLookup keys on the transition object, so equal transitions from different products
        /// share one group, and each member is rebuilt as a MergeablePropertyDefinition from its
        /// transition, id and priority.
        /// </summary>
        private IEnumerable<IRecordSetTransitionDefinition> MergeRecordSetTransitions(
            IEnumerable<(IRecordSetTransitionDefinition, Guid, uint)> allRecordSetTransitions,
            MergedObjectProvider mergedObjectProvider) =>
            allRecordSetTransitions
                .ToLookup(x => x.Item1)
                .Select(x => new MergedRecordSetTransitionDefinition(
                    x.Select(y => new MergeablePropertyDefinition(y.Item1, y.Item2, y.Item3)), mergedObjectProvider));

        /// <inheritdoc cref="MergedPropertyDefinition.HasConflict" />
        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions) =>
            false;

        protected override void UpdateSubElementsMergeMetaInfo(IEnumerable<Guid> productDefinitionIds)
        {
            // The ids are materialized once so the base call and every child get the same list; a
            // null input stays null.
            var l = productDefinitionIds?.ToList();

            base.UpdateSubElementsMergeMetaInfo(l);

            foreach (var x in RecordSetTransitions.OfType<MergedRecordSetTransitionDefinition>())
                x.UpdateMergeMetaInfo(l);
        }
    }
}
