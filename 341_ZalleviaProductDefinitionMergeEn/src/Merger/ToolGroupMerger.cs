using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.ToolGroupDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.Merger;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.Merger
{
    /// <summary>
    /// Class merges ToolGroupDefinitions.
    /// </summary>
    /// <seealso cref="ProductPropertyMerger{IProductPropertyToolGroupDefinitions}" />
    internal class ToolGroupMerger : ProductPropertyMerger<IProductPropertyToolGroupDefinitions>
    {
        #region Methods

        /// <summary>
        /// Gets the merged property definition factory.
        /// </summary>
        /// <param name="mergedPropertyDefinitions">The new product property definitions.</param>
        /// <param name="alreadyMergedPropertyDefinitions">The already merged product property definitions.</param>
        protected override IMergedPropertyDefinitionFactory GetMergedPropertyDefinitionFactory(IReadOnlyList<IProductProperty> mergedPropertyDefinitions, List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
        {
            // The factory ignores both definition lists, so every merge step gets a fresh factory
            // with no state carried between calls.
            return new MergedToolGroupDefinitionFactory();
        }

        /// <summary>
        /// Creates the merged product property definition.
        /// </summary>
        /// <param name="mergedDefinitions">The merged definitions.</param>
        protected override IProductProperty CreateMergedProductPropertyDefinition(IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
        {
            // Cast throws InvalidCastException if any merged definition is not an
            // IToolGroupDefinition, so the factory must only produce entries of that type. ToList
            // copies the sequence once, so the property does not re-run the cast on each
            // enumeration.
            return new ProductPropertyToolGroupDefinitions(mergedDefinitions.Cast<Zallevia.ProductDefinition.EngpXmlHandling.Interfaces.IToolGroupDefinition>().ToList());
        }

        /// <summary>
        /// Gets the property definitions out of the product property definition.
        /// </summary>
        /// <param name="productPropertyDefinition">The product property definition.</param>
        protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions(IProductProperty productPropertyDefinition)
        {
            if (productPropertyDefinition is IProductPropertyToolGroupDefinitions toolGroupDefs)
            {
                return toolGroupDefs.GetToolGroupDefinitions();
            }

            // A property of another type yields an empty list rather than null, so callers can
            // iterate the result without a null check and such a property contributes no tool
            // groups to the merge.
            return new List<IPropertyDefinition>();
        }

        #endregion
    }
}
