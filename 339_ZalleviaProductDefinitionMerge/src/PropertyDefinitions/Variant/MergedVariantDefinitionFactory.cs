namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.Variant
{
    using System.Collections.Generic;
    using Zallevia.ProductDefinition.Interfaces.ProductProperties;
    using Zallevia.ProductDefinition.Merge.Interfaces;

    /// <summary>
    /// Factory to create variant merged definitions.
    /// </summary>
    internal class MergedVariantDefinitionFactory : IMergedPropertyDefinitionFactory
    {
        /// <summary>
        /// Created once per factory and passed to every variant definition this factory builds, so
        /// they all share one lookup over the product properties.
        /// </summary>
        private readonly MergedObjectProvider _mergedObjectProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="MergedVariantDefinitionFactory"/> class.
        /// </summary>
        /// <param name="productPropertyDefinitions">List of all product properties</param>
        public MergedVariantDefinitionFactory(IReadOnlyList<IProductProperty> productPropertyDefinitions)
        {
            // Built from the product property list given here, and that list is fixed for the life
            // of the factory.
            this._mergedObjectProvider = new MergedObjectProvider(productPropertyDefinitions);
        }

        /// <summary>
        /// Creates the specified merged definition.
        /// </summary>
        /// <param name="propertyDefinitions">The property definitions.</param>
        /// <returns>Created merged definition.</returns>
        public Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions.IMergedPropertyDefinition Create(IEnumerable<MergeablePropertyDefinition> propertyDefinitions)
        {
            // No conflict check happens here; MergedVariantDefinition reports no conflict for any
            // input.
            return new MergedVariantDefinition(propertyDefinitions, this._mergedObjectProvider);
        }
    }
}
