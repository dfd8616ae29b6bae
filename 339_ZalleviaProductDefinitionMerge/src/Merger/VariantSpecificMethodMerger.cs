/*
 * Merges variant-specific method definitions across sources and returns them as one
 * ProductPropertyMethodDefinitions built from the merged results.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;

namespace Zallevia.ProductDefinition.Merge.Merger
{
  internal class VariantSpecificMethodMerger : ProductPropertyMerger<IProductPropertyVariantSpecificMethodDefinitions>
  {
    protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
    {
      // The merged product properties go to a MergedParameterDefinitionFactory created once per
      // Merge call, and the running list of already merged definitions is not used.
      return new MergedParameterDefinitionFactory(mergedPropertyDefinitions);
    }

    protected override IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
    {
      // Cast to IMethodDefinition throws while ToList runs if any definition returned by that
      // factory does not implement it.
      return new ProductPropertyMethodDefinitions(mergedDefinitions.Cast<IMethodDefinition>().ToList());
    }

    protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition)
    {
      // Sources without this property pass null here, which fails the check and contributes an
      // empty list.
      if (productPropertyDefinition is IProductPropertyVariantSpecificMethodDefinitions productPropertyActuatorMethodDefinitions)
      {
        return productPropertyActuatorMethodDefinitions.GetMethodDefinitions();
      }

      return new List<IPropertyDefinition>();
    }
  }
}
