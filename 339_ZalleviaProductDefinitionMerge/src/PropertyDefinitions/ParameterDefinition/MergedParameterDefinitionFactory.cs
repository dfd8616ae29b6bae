/*
 * Builds merged parameter definitions: one provider made from the product property list is kept
 * for the factory's lifetime and passed to every definition Create builds, so they all resolve
 * merged data types and attributes through it.
 */
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.ParameterDefinition
{
	internal class MergedParameterDefinitionFactory : IMergedPropertyDefinitionFactory
	{
		private readonly MergedObjectProvider _mergedObjectProvider;

		public MergedParameterDefinitionFactory(IReadOnlyList<IProductProperty?> productPropertyDefinitions)
		{
			_mergedObjectProvider = new MergedObjectProvider(productPropertyDefinitions);
		}

		public IMergedPropertyDefinition Create(IEnumerable<MergeablePropertyDefinition> propertyDefinitions)
		{
			// The constructor throws ProductDefinitionMergeException when the provider finds no
			// merged data type for the leading definition.
			return new MergedParameterDefinition(propertyDefinitions, _mergedObjectProvider);
		}
	}
}
