/*
 * Adapts the generic product-property merger to physical quantity definitions. It pulls them from
 * each matching property and merges them through a factory. The merged results are wrapped back
 * into one physical-quantity property. Unlike its channel, method and parameter counterparts, this
 * merger builds its factory without the list of product properties.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Merger
{
    internal class PhysicalQuantityMerger : ProductPropertyMerger<IProductPropertyPhysicalQuantityDefinitions>
    {
        protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
        {
            // Both arguments go unused here, so the merged physical quantity definitions are built
            // only from the mergeable definitions given to the factory's Create.
            return new MergedPhysicalQuantityDefinitionFactory();
        }

        protected override IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
        {
            // ToList forces the cast, so a merged result that is not an
            // IPhysicalQuantityDefinition throws InvalidCastException at this point.
            return new ProductPropertyPhysicalQuantityDefinitions(mergedDefinitions.Cast<IPhysicalQuantityDefinition>().ToList());
        }

        protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition)
        {
            if (productPropertyDefinition is IProductPropertyPhysicalQuantityDefinitions propertyPhysicalQuantityDefinitions)
            {
                return propertyPhysicalQuantityDefinitions.GetPhysicalQuantityDefinitions();
            }

            // A property of another kind yields an empty list and takes no part in the merge.
            return new List<IPropertyDefinition>();
        }
    }
}
