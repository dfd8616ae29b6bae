using System.Collections.Generic;

namespace Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions
{
    /// <summary>
    /// Specifies meta information about a merge process of a <see cref="IMergedPropertyDefinition"/>.
    /// </summary>
    public interface IMergeMetaInfo
    {
        /// <summary>
        /// Defines if the <see cref="IMergedPropertyDefinition"/>  had to solve a merge conflict.
        /// </summary>
        bool HasConflict { get; }

        /// <summary>
        /// Gets an enumeration of <see cref="IProductDefinitionOriginMergeInfo"/>.
        /// </summary>
        IReadOnlyList<IProductDefinitionOriginMergeInfo> ProductDefinitionOriginMergeInfos { get; }
    }
}
