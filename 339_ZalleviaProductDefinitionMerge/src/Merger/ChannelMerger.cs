/*
 * Adapts the generic product-property merger to channel definitions. GetPropertyDefinitions pulls
 * channel definitions out of a product property. The factory from
 * GetMergedPropertyDefinitionFactory turns groups of mergeable definitions into merged channel
 * definitions. CreateMergedProductPropertyDefinition wraps the merged results into one
 * channel-definitions property.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Merger
{
    internal class ChannelMerger : ProductPropertyMerger<IProductPropertyChannelDefinitions>
    {
        protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
        {
            // A new factory is built on each call, so its object provider covers only the product
            // properties passed in this call.
            return new MergedChannelDefinitionFactory(mergedPropertyDefinitions);
        }

        protected override IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
        {
            // ToList runs the cast at once, so any merged definition that is not an
            // IChannelDefinition throws InvalidCastException here.
            return new ProductPropertyChannelDefinitions(mergedDefinitions.Cast<IChannelDefinition>().ToList());
        }

        protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition)
        {
            if (productPropertyDefinition is IProductPropertyChannelDefinitions channelDefinitions)
            {
                return channelDefinitions.GetChannelDefinitions();
            }

            // A property of any other kind adds nothing instead of failing.
            return new List<IPropertyDefinition>();
        }
    }
}
