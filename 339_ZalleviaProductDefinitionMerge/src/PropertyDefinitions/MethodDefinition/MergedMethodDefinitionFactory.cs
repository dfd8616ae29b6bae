using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.MethodDefinition
{
    /// <summary>
    /// Factory for creating MergedMethodDefinition instances based on a list of
    /// IProductProperty (method) definitions.
    ///
    /// Inputs:
    /// - productPropertyDefinitions: product properties used to provide already
    ///   merged objects for the created definitions
    ///
    /// Outputs:
    /// - IMergedPropertyDefinition: a merged method definition
    ///
    /// Purpose:
    /// - Keeps creation logic for method definitions in one place
    /// </summary>
    internal class MergedMethodDefinitionFactory : IMergedPropertyDefinitionFactory
    {
        /// <summary>
        /// One provider is built per factory and shared by every definition it creates, so merged
        /// data types are looked up against the same product property list.
        /// </summary>
        private readonly MergedObjectProvider _mergedObjectProvider;

        public MergedMethodDefinitionFactory(IReadOnlyList<IProductProperty> productPropertyDefinitions)
        {
            _mergedObjectProvider = new MergedObjectProvider(productPropertyDefinitions);
        }

        /// <summary>
        /// Each call yields a new merged method definition; the passed group is handed through
        /// unchanged to the definition, which does the merging itself.
        /// </summary>
        public IMergedPropertyDefinition Create(IEnumerable<MergeablePropertyDefinition> propertyDefinitions) =>
            new MergedMethodDefinition(propertyDefinitions, _mergedObjectProvider);
    }
}
