/*
 * Combines several product definitions into one merged definition for a chosen variant. The
 * constructor takes property mergers, and no two of them may share a runtime type. Merge first
 * checks that some entry holds a ProductDefinition. It then points every variant-specific property
 * at the variant and runs the mergers in list order, each seeing the results collected so far.
 * Finally it appends the properties of the highest-priority definition that no merger claims,
 * copies that definition's meta infos, and wraps everything with a fresh Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.Implementations;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.Merger;

namespace Zallevia.ProductDefinition.Merge
{
    /// <summary>
    /// The product definition merger implementation.
    /// </summary>
    public class ProductDefinitionMerger : IProductDefinitionMerger
    {
        /// <summary>
        /// List order is the order in which Merge runs the mergers, and each merger receives the
        /// output of the ones before it.
        /// </summary>
        private readonly IReadOnlyList<IProductPropertyMerger> _productPropertyDefinitionMergers;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductDefinitionMerger"/> class.
        /// </summary>
        /// <param name="productPropertyDefinitionMerger">The mergers.</param>
        /// <exception cref="ArgumentNullException">productPropertyDefinitionMerger</exception>
        /// <exception cref="ArgumentException">productPropertyDefinitionMerger</exception>
        public ProductDefinitionMerger(IEnumerable<IProductPropertyMerger> productPropertyDefinitionMerger)
        {
            if (productPropertyDefinitionMerger == null)
            {
                throw new ArgumentNullException(nameof(productPropertyDefinitionMerger));
            }

            // The sequence is enumerated once here, and the duplicate check below and every Merge
            // call use this copy.
            this._productPropertyDefinitionMergers = productPropertyDefinitionMerger.ToList();
            // Duplicates are found by runtime type, so two RoleMerger instances are rejected even
            // if they hold different settings.
            if (this._productPropertyDefinitionMergers.Select(x => x.GetType()).Distinct().ToList().Count != this._productPropertyDefinitionMergers.Count)
            {
                throw new ArgumentException(nameof(productPropertyDefinitionMerger));
            }
        }

        /// <summary>
        /// Performs a merge on the specified product definitions with the statement of the variant definition.
        /// </summary>
        /// <param name="variantDefinition">An specific variant instance with all members set.</param>
        /// <param name="productDefinitions">Optional Product definitions to be merged, Priority and related PIIP or PIP property values will be considered by this operation.</param>
        /// <returns>The result of the merge.</returns>
        /// <exception cref="ArgumentNullException">Throws if the passed argument list doesn't contain a ProductDefinition.</exception>
        /// <exception cref="ProductDefinitionMergeException">Throws if Merge failed because the productdefinition with max priority is null.</exception>
        public IMergedProductDefinition Merge(IVariantDefinition variantDefinition, params MergeableProductDefinition[] productDefinitions)
        {
            List<IProductProperty> mergedData = new List<IProductProperty>();

            // An empty array also fails here, because FirstOrDefault then yields null.
            if (productDefinitions.FirstOrDefault(x => x.ProductDefinition != null)?.ProductDefinition == null)
            {
                throw new ArgumentNullException("None of the passed arguments contains a ProductDefinition.");
            }

            foreach (MergeableProductDefinition productDefinition in productDefinitions)
            {
                // The null-conditional chain skips null entries and definitions without a property
                // list.
                IEnumerable<IVariantSpecific> variantSpecificPropertyDefinitions = productDefinition?.ProductDefinition?.ProductPropertyDefinitions?.OfType<IVariantSpecific>();
                if (variantSpecificPropertyDefinitions != null)
                {
                    foreach (IVariantSpecific variantSpecificPropertyDefinition in variantSpecificPropertyDefinitions)
                    {
                        // This changes the callers' property objects. It must happen before the
                        // mergers run so that variant-specific mergers already see the selected
                        // variant.
                        variantSpecificPropertyDefinition.SelectedVariantDefinition = variantDefinition;
                    }
                }
            }

            foreach (IProductPropertyMerger merger in this._productPropertyDefinitionMergers)
            {
                // Mergers that return null add nothing, so mergedData only ever holds real
                // results.
                IProductProperty mergedRole = merger.Merge(productDefinitions, mergedData);
                if (mergedRole != null)
                {
                    mergedData.Add(mergedRole);
                }
            }

            uint maxPriority = productDefinitions.Max(x => x.DefaultPriority);
            // On a tie the first entry in array order wins. For example, with priorities 2, 5 and
            // 5, the second entry is chosen. Its ProductDefinition may still be null.
            IProductDefinition productDefinitionWithMaxPriority = productDefinitions.First(x => x.DefaultPriority == maxPriority).ProductDefinition;
            Type[] mergedTypes = this._productPropertyDefinitionMergers.Select(x => x.PropertyDefinitionMergeInterfaceType).ToArray();
            // Only properties implementing none of the mergers' interface types are kept, so
            // nothing a merger already handled is added twice.
            IProductProperty[] unmergedProductDefinitionWithMaxPriorityProperties = productDefinitionWithMaxPriority?.ProductPropertyDefinitions?.Where(
              x => mergedTypes.All(
                type => !type.IsInstanceOfType(x)
                )
                ).ToArray();
            if (unmergedProductDefinitionWithMaxPriorityProperties != null && unmergedProductDefinitionWithMaxPriorityProperties.Any())
            {
                mergedData.AddRange(unmergedProductDefinitionWithMaxPriorityProperties);
            }

            var metaInfoList = new List<IProductMetaInfo>();
            IEnumerable<IProductMetaInfo> productMetaInfos = productDefinitionWithMaxPriority?.ProductMetaInfos;
            if (productMetaInfos != null)
            {
                metaInfoList.AddRange(productMetaInfos);
            }

            // When the chosen definition is null, the steps above quietly produce nothing, and
            // this check turns that case into the exception below.
            if (productDefinitionWithMaxPriority != null)
            {
                // A new Guid is made on every call, so merging the same inputs twice gives two
                // distinct identifiers.
                return new MergedProductDefinition(productDefinitions, System.Guid.NewGuid(), mergedData, metaInfoList);
            }

            throw new ProductDefinitionMergeException("productDefinitionWithMaxPriority is null and cannot be merged.");
        }
    }
}
