using System;
using System.Collections.Generic;

using Zallevia.ProductDefinition.Interfaces.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Interfaces.Merger
{
    /// <summary>
    /// Provides functionality to merge specific <see cref="IProductProperty"/>.
    /// </summary>
    public interface IProductPropertyMerger
    {
        /// <summary>
        /// Gets the interface type of properties that should be merged.
        /// </summary>
        Type PropertyDefinitionMergeInterfaceType { get; }

        /// <summary>
        /// Merges the given <paramref name="productDefinitions"/> and adds the merged <see cref="IProductProperty"/> to <paramref name="mergedProductPropertyDefinitions"/>.
        /// </summary>
        /// <param name="productDefinitions">The product definitions that should be merged.</param>
        /// <param name="mergedProductPropertyDefinitions">The actual merged product properties.</param>
        /// <returns>The resulting (merged) <see cref="IProductProperty"/></returns>
        IProductProperty Merge(IEnumerable<MergeableProductDefinition> productDefinitions, IReadOnlyList<IProductProperty> mergedProductPropertyDefinitions);
    }
}
