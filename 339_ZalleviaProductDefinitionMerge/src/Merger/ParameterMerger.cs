/*
 * Adapts the generic product-property merger to parameter definitions. Parameter definitions are
 * read from each matching property. The property list is passed into the parameter factory that
 * builds merged definitions. The results are cast to IParameterDefinition and gathered into one
 * parameter-definitions property.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Merger
{
    internal class ParameterMerger : ProductPropertyMerger<IProductPropertyParameterDefinitions>
    {
        protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
        {
            // A fresh factory per call keeps the property list it holds in step with the
            // properties of this merge.
            return new MergedParameterDefinitionFactory(mergedPropertyDefinitions);
        }

        protected override IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
        {
            // Because ToList evaluates the cast right away, a merged result of the wrong kind
            // throws InvalidCastException here rather than later.
            return new ProductPropertyParameterDefinitions(mergedDefinitions.Cast<IParameterDefinition>().ToList());
        }

        protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition)
        {
            if (productPropertyDefinition is IProductPropertyParameterDefinitions parameterDefinitions)
            {
                return parameterDefinitions.GetParameterDefinitions();
            }

            // Properties that hold no parameter definitions give an empty list instead of an
            // error.
            return new List<IPropertyDefinition>();
        }
    }
}
