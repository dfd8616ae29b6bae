/*
 * Merges variant-specific dynamic parameter creator definitions across sources and returns them as
 * one ProductPropertyDynamicParameterCreatorDefinitions built from the merged results.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Merger
{
  internal class VariantSpecificDynamicParameterCreatorMerger : ProductPropertyMerger<IProductPropertyVariantSpecificDynamicParameterCreatorDefinitions>
  {
    protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
    {
      // A new factory is created once per Merge call with the merged product properties, and the
      // running list of already merged definitions is not used.
      return new MergedDynamicParameterCreatorDefinitionFactory(mergedPropertyDefinitions);
    }

    protected override IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
    {
      // Cast to IDynamicParameterCreatorDefinition throws while ToList runs if any merged
      // definition does not implement it.
      return new ProductPropertyDynamicParameterCreatorDefinitions(mergedDefinitions.Cast<IDynamicParameterCreatorDefinition>().ToList());
    }

    protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition)
    {
      // Sources without this property pass null here, which fails the check and contributes an
      // empty list, so only sources that carry it shape the groups.
      if (productPropertyDefinition is IProductPropertyVariantSpecificDynamicParameterCreatorDefinitions productPropertyDynamicParameterVariableCreatorDefinitions)
      {
        return productPropertyDynamicParameterVariableCreatorDefinitions.GetDynamicParameterCreatorDefinitions();
      }

      return new List<IPropertyDefinition>();
    }
  }
}
