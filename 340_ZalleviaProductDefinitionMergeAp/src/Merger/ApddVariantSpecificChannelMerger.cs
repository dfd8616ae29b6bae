/*
 * Keeps the base variant-specific channel merging and swaps in only the factory that builds merged
 * definitions. That factory creates APDD merged channel definitions, so channel component
 * addresses are merged with their APDD group and channel names.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.Merger;
using Zallevia.ProductDefinition.Merge.ApddHandling.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;

namespace Zallevia.ProductDefinition.Merge.ApddHandling.Merger
{
    internal class ApddVariantSpecificChannelMerger : VariantSpecificChannelMerger
    {
        #region Methods
        /// <inheritdoc cref="ProductPropertyMerger.GetMergedPropertyDefinitionFactory"/>
        protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
        {
            // Each call creates a new factory, and its merged object provider is built from
            // mergedPropertyDefinitions alone.
            return new ApddMergedChannelDefinitionFactory(mergedPropertyDefinitions);
        }
        #endregion
    }
}
