/*
 * Merges variant-specific diagnosis definitions across sources and returns them as one
 * ProductPropertyDiagnosisDefinitions built from the merged results.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Merger
{
  internal class VariantSpecificDiagnosisMerger : ProductPropertyMerger<IProductPropertyVariantSpecificDiagnosisDefinitions>
  {
    protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
    {
      // A new factory is created once per Merge call with the merged product properties, and the
      // running list of already merged definitions is not used.
      return new MergedDiagnosisDefinitionFactory(mergedPropertyDefinitions);
    }

    protected override IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
    {
      // Cast to IDiagnosisDefinition throws while ToList runs if any merged definition does not
      // implement it.
      return new ProductPropertyDiagnosisDefinitions(mergedDefinitions.Cast<IDiagnosisDefinition>().ToList());
    }

    protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition)
    {
      // Sources without this property pass null here, which fails the check and contributes an
      // empty list.
      if (productPropertyDefinition is IProductPropertyVariantSpecificDiagnosisDefinitions productPropertyChannelCompatibilityDefinitions)
      {
        return productPropertyChannelCompatibilityDefinitions.GetDiagnosisDefinitions();
      }

      return new List<IPropertyDefinition>();
    }
  }
}
