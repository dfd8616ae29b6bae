/*
 * Creates EngpXml merged parameter definitions. All of them share one EngpXmlMergedObjectProvider,
 * so its tool group lookup is built once, on first use, and reused for every parameter definition
 * made by this factory.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.ParameterDefinition
{
    internal class EngpXmlMergedParameterDefinitionFactory : IMergedPropertyDefinitionFactory
    {
        [NotNull]
        private readonly EngpXmlMergedObjectProvider _mergedObjectProvider;

        public EngpXmlMergedParameterDefinitionFactory([ItemNotNull] [NotNull] IReadOnlyList<IProductProperty> productPropertyDefinitions)
        {
            // Created once per factory so that the lookup state is shared.
            _mergedObjectProvider = new EngpXmlMergedObjectProvider(productPropertyDefinitions);
        }

        public IMergedPropertyDefinition Create(IEnumerable<MergeablePropertyDefinition> propertyDefinitions)
        {
            return new EngpXmlMergedParameterDefinition(propertyDefinitions, _mergedObjectProvider);
        }
    }
}
