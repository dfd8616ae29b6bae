/*
 * Supplies the association-specific hooks of ProductPropertyMerger: how association definitions
 * are read out of a product property, which factory builds merged definitions from the source
 * properties, and how the merged definitions are wrapped back into a single
 * association-definitions property.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.Merger;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.Merger
{
    internal class AssociationMerger : ProductPropertyMerger<IProductPropertyAssociationDefinitions>
    {
        protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
        {
            return new MergedAssociationDefinitionFactory(mergedPropertyDefinitions);
        }

        protected override IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
        {
            // Cast is enumerated at once by ToList, so a merged definition that is not an
            // IAssociationDefinition throws an InvalidCastException here, and the new property
            // holds a fixed list.
            return new ProductPropertyAssociationDefinitions(mergedDefinitions.Cast<IAssociationDefinition>().ToList());
        }


        protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition)
        {
            // Properties of any other type give an empty list instead of an exception, so they add
            // no definitions to the merge.
            if (productPropertyDefinition is IProductPropertyAssociationDefinitions engpXmlProductPropertyAssociationDefinitions)
            {
                return engpXmlProductPropertyAssociationDefinitions.GetAssociationDefinitions();
            }

            return new List<IPropertyDefinition>();
        }
    }
}
