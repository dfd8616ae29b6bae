/*
 * Merges variant-specific channel definitions across sources and returns them as one
 * ProductPropertyChannelDefinitions built from the merged results.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Merger
{
  internal class VariantSpecificChannelMerger : ProductPropertyMerger<IProductPropertyVariantSpecificChannelDefinitions>
  {
    /// <summary>
    /// A new factory is created once per Merge call with the merged product properties, and the
    /// running list of already merged definitions is not used.
    /// </summary>
    protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
    {
      return new MergedChannelDefinitionFactory(mergedPropertyDefinitions);
    }

    protected override IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
    {
      // Cast to IChannelDefinition throws while ToList runs if any merged definition does not
      // implement it.
      return new ProductPropertyChannelDefinitions(mergedDefinitions.Cast<IChannelDefinition>().ToList());
    }

    protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition)
    {
      // Sources without this property pass null here, which fails the check and contributes an
      // empty list.
      if (productPropertyDefinition is IProductPropertyVariantSpecificChannelDefinitions productPropertyVariantChannelDefinitions)
      {
        return productPropertyVariantChannelDefinitions.GetChannelDefinitions();
      }

      return new List<IPropertyDefinition>();
    }
  }
}
