using System;

namespace Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions
{
    /// <summary>
    /// Specifies information about if a given <see cref="IProductDefinition"/> is contained in the <see cref="IMergedPropertyDefinition"/>.
    /// </summary>
    public interface IProductDefinitionOriginMergeInfo
    {
        /// <summary>
        /// The id of the <see cref="IProductDefinition"/>.
        /// </summary>
        Guid ProductDefinitionId { get; }

        /// <summary>
        /// Defines if the <see cref="IProductDefinition"/> is contained in the merged property.
        /// </summary>
        bool IsContained { get; }
    }
}
