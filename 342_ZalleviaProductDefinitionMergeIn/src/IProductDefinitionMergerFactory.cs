using System.Collections.Generic;

using Zallevia.ProductDefinition.Merge.Interfaces.Merger;

namespace Zallevia.ProductDefinition.Merge.Interfaces
{
    /// <summary>
    /// Provides functionalities for generating <see cref="IProductDefinitionMerger"/> instances.
    /// </summary>
    public interface IProductDefinitionMergerFactory
    {
        /// <summary>
        /// Gets the default <see cref="IProductPropertyMerger"/>s that are used for the default <see cref="IProductDefinitionMerger"/>.
        /// </summary>
        IEnumerable<IProductPropertyMerger> DefaultMergers { get; }

        /// <summary>
        /// Creates the default <see cref="IProductDefinitionMerger"/>.
        /// </summary>
        /// <returns>The default <see cref="IProductDefinitionMerger"/>.</returns>
        IProductDefinitionMerger CreateDefaultMerger();

        /// <summary>
        /// Creates a new <see cref="IProductDefinitionMerger"/> by the given property merger implementations.
        /// </summary>
        /// <param name="productPropertyDefinitionMerger">The <see cref="IProductPropertyMerger"/> implementations that should be used for the merge process.</param>
        /// <returns>A new <see cref="IProductDefinitionMerger"/> created by the given <see cref="IProductPropertyMerger"/> implementations.</returns>
        IProductDefinitionMerger Create(IEnumerable<IProductPropertyMerger> productPropertyDefinitionMerger);
    }
}
