/*
 * Merges variant definitions across sources into one ProductPropertyVariantDefinitions, with a
 * factory that receives the already merged product properties.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.Variant;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Merger
{
  internal class VariantMerger : ProductPropertyMerger<IProductPropertyVariantDefinitions>
  {
    /// <summary>
    /// The running list of definitions merged in this call is not passed on, and only the merged
    /// product properties reach the factory.
    /// </summary>
    protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
    {
      return CreateMergedVariantDefinitionFactory(mergedPropertyDefinitions);
    }

    /// <summary>
    /// Virtual so a subclass can substitute the factory.
    /// </summary>
    protected virtual MergedVariantDefinitionFactory CreateMergedVariantDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions)
    {
      return new MergedVariantDefinitionFactory(mergedPropertyDefinitions);
    }

    protected override IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
    {
      // The first merged definition, in the order left by OrderPropertyDefinitions, is passed as
      // the second argument. First cannot fail here because the base class calls this only after
      // at least one definition was merged.
      return new ProductPropertyVariantDefinitions(mergedDefinitions.Cast<IVariantDefinition>().ToList(), (IVariantDefinition)mergedDefinitions.First());
    }

    protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition)
    {
      // Sources without a variant property pass null here, which fails the check and contributes
      // an empty list.
      if (productPropertyDefinition is IProductPropertyVariantDefinitions productPropertyActuatorVariantDefinitions)
      {
        return productPropertyActuatorVariantDefinitions.GetVariantDefinitions();
      }

      return new List<IPropertyDefinition>();
    }
  }
}
