/*
 * Holds the outcome of merging several product definitions: a new id, the merged property
 * definitions and meta infos, and the source definitions they were built from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;

namespace Zallevia.ProductDefinition.Merge.Implementations
{
  internal class MergedProductDefinition : IMergedProductDefinition
  {
    /// <summary>
    /// The property and meta-info sequences are enumerated into new lists here, so later changes to
    /// the caller's sequences are not seen, while the source sequence is kept exactly as passed.
    /// </summary>
    public MergedProductDefinition(IEnumerable<MergeableProductDefinition> sourceProductDefinitions, Guid id, IEnumerable<IProductProperty> mergedDevicePropertyDefinitions, IEnumerable<IProductMetaInfo> productMetaInfos)
    {
      this.SourceProductDefinitions = sourceProductDefinitions;
      this.Id = id;
      this.ProductMetaInfos = productMetaInfos.ToList();
      this.ProductPropertyDefinitions = mergedDevicePropertyDefinitions.ToList();
    }

    public Guid Id { get; }

    public IEnumerable<IProductProperty> ProductPropertyDefinitions { get; }

    public IEnumerable<IProductMetaInfo> ProductMetaInfos { get; }

    public IEnumerable<MergeableProductDefinition> SourceProductDefinitions { get; }
  }
}
