/*
 * Creates merged diagnosis definitions from groups of mergeable property definitions, giving each
 * one the same object provider, which is built once from the product properties passed to the
 * constructor.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.Interfaces;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.DiagnosisDefinition
{
    internal class MergedDiagnosisDefinitionFactory : IMergedPropertyDefinitionFactory
    {
        /// <summary>
        /// Shared by every definition this factory creates, so all of them resolve against the same
        /// product properties.
        /// </summary>
        private readonly MergedObjectProvider _mergedObjectProvider;
        public MergedDiagnosisDefinitionFactory(IReadOnlyList<IProductProperty> productPropertyDefinitions)
        {
            _mergedObjectProvider = new MergedObjectProvider(productPropertyDefinitions);
        }

        public IMergedPropertyDefinition Create(IEnumerable<MergeablePropertyDefinition> propertyDefinitions)
        {
            return new MergedDiagnosisDefinition(propertyDefinitions, _mergedObjectProvider);
        }
    }
}
