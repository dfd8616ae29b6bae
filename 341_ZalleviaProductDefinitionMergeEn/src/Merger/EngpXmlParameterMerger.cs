/*
 * Reuses the generic ParameterMerger and only swaps in the EngpXml parameter factory, which is
 * built from the incoming product properties, so merged parameters are created as EngpXml-specific
 * definitions.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.Merger;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.Merger
{
    internal class EngpXmlParameterMerger : ParameterMerger
    {
        protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
        {
            // A new factory is created for each call, bound to the product properties of that
            // merge.
            return new EngpXmlMergedParameterDefinitionFactory(mergedPropertyDefinitions);
        }
    }
}
