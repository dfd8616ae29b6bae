/*
 * Builds merged channel definitions for the channel merger. It holds one object provider built
 * from the product properties and passes it to each merged definition it creates.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.ChannelDefinition
{
    internal class MergedChannelDefinitionFactory : IMergedPropertyDefinitionFactory
    {
        private readonly MergedObjectProvider _mergedObjectProvider;

        public MergedChannelDefinitionFactory(IReadOnlyList<IProductProperty> productPropertyDefinitions)
        {
            // The provider is created once per factory, so every merged channel definition this
            // instance creates shares it.
            _mergedObjectProvider = new MergedObjectProvider(productPropertyDefinitions);
        }

        public IMergedPropertyDefinition Create(IEnumerable<MergeablePropertyDefinition> propertyDefinitions)
        {
            // Each call wraps one group of mergeable definitions; the definition itself does the
            // merging.
            return new MergedChannelDefinition(propertyDefinitions, _mergedObjectProvider);
        }
    }
}
