using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;

namespace Zallevia.ProductDefinition.Merge.Interfaces.Merger
{
    /// <summary>
    /// Provides functionality on how to merge <see cref="Zallevia.ProductDefinition.Interfaces.IProductDefinition"/>s.
    /// </summary>
    public interface IProductDefinitionMerger
    {
        /// <summary>
        /// Merges the given <paramref name="productDefinitions"/> by the given <paramref name="variantDefinition"/>.
        /// </summary>
        /// <param name="variantDefinition">The <see cref="IVariantDefinition"/> that should be used for the merge process.</param>
        /// <param name="productDefinitions">The <see cref="MergeableProductDefinition"/>s that should be merged.</param>
        /// <returns>The <see cref="IMergedProductDefinition"/> as merged result.</returns>
        IMergedProductDefinition Merge(IVariantDefinition variantDefinition, params MergeableProductDefinition[] productDefinitions);
    }
}
