using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.DynamicParameterCreatorDefinition
{
    /// <summary>
    /// Factory for creating MergedDynamicParameterCreatorDefinition instances.
    ///
    /// Inputs:
    /// - productPropertyDefinitions: A read-only list of IProductProperty objects used
    ///   to provide already merged objects for the created definitions.
    ///
    /// Outputs:
    /// - IMergedPropertyDefinition objects, specifically merged dynamic parameter
    ///   creator definitions.
    /// </summary>
    internal class MergedDynamicParameterCreatorDefinitionFactory : IMergedPropertyDefinitionFactory
    {
        /// <summary>
        /// Shared by all definitions this factory creates, so the provider is built from the
        /// product properties only once.
        /// </summary>
        private readonly MergedObjectProvider _mergedObjectProvider;

        public MergedDynamicParameterCreatorDefinitionFactory(IReadOnlyList<IProductProperty> productPropertyDefinitions)
        {
            _mergedObjectProvider = new MergedObjectProvider(productPropertyDefinitions);
        }

        /// <summary>
        /// Every call produces a separate merged definition; the provider is reused, while the
        /// group of property definitions is passed through as given.
        /// </summary>
        public IMergedPropertyDefinition Create(IEnumerable<MergeablePropertyDefinition> propertyDefinitions) =>
            new MergedDynamicParameterCreatorDefinition(propertyDefinitions, _mergedObjectProvider);
    }
}
