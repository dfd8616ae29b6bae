/*
 * Merges compatibility-flags definitions from several products into one. Every flag of every
 * source is tagged with its product definition id and priority, equal flags are grouped, and each
 * group becomes one MergedCompatibilityFlag. Merge meta info given to this definition is passed on
 * to each of those flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.RoleDefinition;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag
{
    internal class MergedCompatibilityFlagsDefinition : MergedAssociationDefinition, ICompatibilityFlagsDefinition
    {
        public MergedCompatibilityFlagsDefinition(IEnumerable<MergeablePropertyDefinition> propertyDefinitions, MergedObjectProvider mergedObjectProvider) : base(propertyDefinitions)
        {
            // Each flag keeps the id and priority of the source definition it came from, so the
            // merged flag can still pick a leading source.
            var allCompatibilityFlags = PropertyDefinitions.SelectMany(x =>
                ((ICompatibilityFlagsDefinition)x.PropertyDefinition).CompatibilityFlags.Select(
                    y => (item1: y, productDefinitionId: x.ProductDefinitionId, priority: x.Priority)));

            // ToList builds the merged flags once; a lazy sequence would create new
            // MergedCompatibilityFlag objects on every enumeration, and the meta info updated
            // below would be lost.
            CompatibilityFlags = MergeCompatibilityFlags(allCompatibilityFlags, mergedObjectProvider).ToList();
        }

        public IEnumerable<ICompatibilityFlag> CompatibilityFlags { get; }


        private IEnumerable<ICompatibilityFlag> MergeCompatibilityFlags(IEnumerable<(ICompatibilityFlag item1, Guid productDefinitionId, uint priority)> allCompatibilityFlagDefinitions, MergedObjectProvider mergedObjectProvider)
        {
            // Flags are grouped by their own equality: if products P1 and P2 both hold an equal
            // flag, one group with two mergeable entries gives one MergedCompatibilityFlag.
            return allCompatibilityFlagDefinitions.ToLookup(x => x.item1).Select(x => new MergedCompatibilityFlag(x.Select(y => new MergeablePropertyDefinition(y.item1, y.productDefinitionId, y.priority)), mergedObjectProvider));
        }

        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            // No conflict is reported at this level; data type conflicts are checked per flag in
            // MergedCompatibilityFlag.
            return false;
        }

        protected override void UpdateSubElementsMergeMetaInfo(IEnumerable<Guid> productDefinitionIds)
        {
            // The ids are enumerated once and reused for the base and every flag; a null argument
            // stays null.
            var enumeratedProductDefinitionIds = productDefinitionIds?.ToList();

            base.UpdateSubElementsMergeMetaInfo(enumeratedProductDefinitionIds);

            // All flags built in this class are MergedCompatibilityFlag, so OfType keeps each of
            // them.
            foreach (var mergedCompatibilityFlag in CompatibilityFlags.OfType<MergedCompatibilityFlag>())
            {
                mergedCompatibilityFlag.UpdateMergeMetaInfo(enumeratedProductDefinitionIds);
            }
        }
    }
}
