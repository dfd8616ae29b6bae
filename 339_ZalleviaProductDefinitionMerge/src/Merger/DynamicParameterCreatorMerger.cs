/*
 * Merges the dynamic parameter creator definitions of product properties by filling in the hooks
 * of the generic property merger. It extracts those definitions from a property, creates the
 * factory for merged definitions, and packs the merged results into a new
 * dynamic-parameter-creator property. No ordering override is given here.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Merger
{
    class DynamicParameterCreatorMerger : ProductPropertyMerger<IProductPropertyDynamicParameterCreatorDefinitions>
    {
        protected override PropertyDefinitions.IMergedPropertyDefinitionFactory
            GetMergedPropertyDefinitionFactory
            (
                IReadOnlyList<IProductProperty> mergedPropertyDefinitions,
                List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions
            )
        {
            // Only the merged properties reach the factory; the list of already merged definitions
            // is ignored.
            return new MergedDynamicParameterCreatorDefinitionFactory(mergedPropertyDefinitions);
        }

        protected override IProductProperty CreateMergedProductPropertyDefinition
            (IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
        {
            // Cast fails with InvalidCastException during ToList if any merged definition is not
            // an IDynamicParameterCreatorDefinition.
            return new ProductPropertyDynamicParameterCreatorDefinitions(mergedDefinitions
                .Cast<IDynamicParameterCreatorDefinition>()
                .ToList());
        }

        protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions
            (IProductProperty productPropertyDefinition)
        {
            if (productPropertyDefinition
                is IProductPropertyDynamicParameterCreatorDefinitions dynamicParCreatorDefinitions)
            {
                return dynamicParCreatorDefinitions.GetDynamicParameterCreatorDefinitions();
            }

            // Any other kind of property yields a fresh empty list instead of null, so it adds no
            // definitions to the merge.
            return new List<IPropertyDefinition>();
        }
    }
}
