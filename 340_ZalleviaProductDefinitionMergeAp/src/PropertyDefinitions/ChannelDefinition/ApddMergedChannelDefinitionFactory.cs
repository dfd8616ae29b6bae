/*
 * Creates APDD merged channel definitions that all share one merged object provider. The provider
 * is built once, from the product properties given to the constructor.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;

namespace Zallevia.ProductDefinition.Merge.ApddHandling.PropertyDefinitions.ChannelDefinition
{
    internal class ApddMergedChannelDefinitionFactory : IMergedPropertyDefinitionFactory
    {
        private readonly MergedObjectProvider _mergedObjectProvider;

        public ApddMergedChannelDefinitionFactory(IReadOnlyList<IProductProperty> productPropertyDefinitions)
        {
            // Built once here and passed to every definition from Create, so all of them read from
            // the same product property list.
            _mergedObjectProvider = new MergedObjectProvider(productPropertyDefinitions);
        }

        public IMergedPropertyDefinition Create(IEnumerable<MergeablePropertyDefinition> propertyDefinitions)
        {
            return new ApddMergedChannelDefinition(propertyDefinitions, _mergedObjectProvider);
        }
    }
}
