using System;
using System.Collections.Generic;
using System.ComponentModel;

using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions
{
    /// <summary>
    /// Specifies a property that actually contains merged data.
    /// </summary>
    public interface IMergedPropertyDefinition : IPropertyDefinition, IEquatable<IPropertyDefinition>, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets a list of all source <see cref="IPropertyDefinition"/> that have been used to create this <see cref="IMergedPropertyDefinition"/>.
        /// </summary>
        IReadOnlyList<MergeablePropertyDefinition> PropertyDefinitions { get; }

        /// <summary>
        /// Gets information about the merge process itself for this <see cref="IMergedPropertyDefinition"/>.
        /// </summary>
        IMergeMetaInfo MergeMetaInfo { get; }

        /// <summary>
        /// Updates <see cref="MergeMetaInfo"/> by the given <paramref name="productDefinitionIds"/>.
        /// </summary>
        /// <param name="productDefinitionIds">The set of contained <see cref="Guid"/>.</param>
        void UpdateMergeMetaInfo(IEnumerable<Guid> productDefinitionIds);
    }
}
