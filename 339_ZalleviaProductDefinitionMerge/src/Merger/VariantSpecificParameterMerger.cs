/*
 * Merges variant-specific parameter definitions across sources and returns them as one
 * ProductPropertyParameterDefinitions built from the merged results.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Merger
{
  internal class VariantSpecificParameterMerger : ProductPropertyMerger<IProductPropertyVariantSpecificParameterDefinitions>
  {
    protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
    {
      // A new factory is created once per Merge call with the merged product properties, and the
      // running list of already merged definitions is not used.
      return new MergedParameterDefinitionFactory(mergedPropertyDefinitions);
    }

    protected override IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
    {
      // Cast to IParameterDefinition throws while ToList runs if any merged definition does not
      // implement it.
      return new ProductPropertyParameterDefinitions(mergedDefinitions.Cast<IParameterDefinition>().ToList());
    }

    protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition)
    {
      // Sources without this property pass null here, which fails the check and contributes an
      // empty list.
      if (productPropertyDefinition is IProductPropertyVariantSpecificParameterDefinitions productPropertyActuatorParameterDefinitions)
      {
        return productPropertyActuatorParameterDefinitions.GetParameterDefinitions();
      }

      return new List<IPropertyDefinition>();
    }
  }
}
