/*
 * Replaces two of the base factory's default mergers with their APDD counterparts and keeps every
 * other merger as it is. The base list is walked in order, and the new list is stored in the
 * overridden read-only DefaultMergers. Mergers for variant-specific parameters and channels become
 * APDD versions, and other mergers stay at their original positions.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Merge.ApddHandling.Merger;
using Zallevia.ProductDefinition.Merge.Interfaces.Merger;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.ApddHandling
{
    public class ApddProductDefinitionMergerFactory : ProductDefinitionMergerFactory
    {
        #region Constructors
        public ApddProductDefinitionMergerFactory()
        {
            List<IProductPropertyMerger> defaultMerger = new List<IProductPropertyMerger>();
            // The explicit base call is needed because this property is overridden: a plain
            // DefaultMergers would dispatch to this class's getter, which is still null here and
            // would make foreach throw.
            foreach (IProductPropertyMerger currentMerger in base.DefaultMergers)
            {
                // The parameter test runs first, so a merger whose interface type matched both
                // checks would become a parameter merger.
                if (typeof(IProductPropertyVariantSpecificParameterDefinitions).IsAssignableFrom(currentMerger.PropertyDefinitionMergeInterfaceType))
                {
                    defaultMerger.Add(new ApddVariantSpecificParameterMerger());
                }
                else if (typeof(IProductPropertyVariantSpecificChannelDefinitions).IsAssignableFrom(currentMerger.PropertyDefinitionMergeInterfaceType))
                {
                    defaultMerger.Add(new ApddVariantSpecificChannelMerger());
                }
                else
                {
                    defaultMerger.Add(currentMerger);
                }
            }
            // This is the only place the get-only auto-property can be assigned.
            this.DefaultMergers = defaultMerger;
        }
        #endregion

        #region Properties
        /// <inheritdoc cref="IProductDefinitionMergerFactory.DefaultMergers"/>
        public override IEnumerable<IProductPropertyMerger> DefaultMergers { get; }
        #endregion
    }
}
