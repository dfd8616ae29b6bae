/*
 * Keeps the base variant-specific parameter merging and swaps in only the factory that builds
 * merged definitions. That factory creates APDD merged parameter definitions, so APDD parameter
 * group addresses keep their ids and merge their localized names.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.Merger;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.ApddHandling.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.ProductDefinition.Merge.ApddHandling.Merger
{
    internal class ApddVariantSpecificParameterMerger: VariantSpecificParameterMerger
    {
        #region Methods
        /// <inheritdoc cref="ProductPropertyMerger.GetMergedPropertyDefinitionFactory"/>
        protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
        {
            // Each call creates a new factory, and its merged object provider is built from
            // mergedPropertyDefinitions alone.
            return new ApddMergedParameterDefinitionFactory(mergedPropertyDefinitions);
        }
        #endregion
    }
}
