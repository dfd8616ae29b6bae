/*
 * Adapts the generic product-property merger to method definitions. It reads each property's
 * method definitions and hands the merged-property factory the full property list. The merged
 * method definitions are then cast back and wrapped in one method-definitions property.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Merger
{
    internal class MethodMerger : ProductPropertyMerger<IProductPropertyMethodDefinitions>
    {
        protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
        {
            // The property list goes to the factory, so each merged method definition it creates
            // can reach across every source property, not just its own group.
            return new MergedMethodDefinitionFactory(mergedPropertyDefinitions);
        }

        protected override IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
        {
            // The cast is forced by ToList, so a merged definition that is not an
            // IMethodDefinition throws InvalidCastException before the property is built.
            return new ProductPropertyMethodDefinitions(mergedDefinitions.Cast<IMethodDefinition>().ToList());
        }

        protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition)
        {
            if (productPropertyDefinition is IProductPropertyMethodDefinitions methodDefinitions)
            {
                return methodDefinitions.GetMethodDefinitions();
            }

            // A non-method property returns an empty list, so the merge skips it.
            return new List<IPropertyDefinition>();
        }
    }
}
