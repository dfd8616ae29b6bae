using System.Collections.Generic;

using Zallevia.ProductDefinition.Interfaces;

namespace Zallevia.ProductDefinition.Merge.Interfaces
{
    /// <summary>
    /// Specifies a merged product definition.
    /// </summary>
    public interface IMergedProductDefinition : IProductDefinition
    {
        /// <summary>
        /// Gets an enumerable of all source <see cref="IProductDefinition"/>s and their merge priorities that are used for this merged product definition.
        /// </summary>
        IEnumerable<MergeableProductDefinition> SourceProductDefinitions { get; }
    }
}
