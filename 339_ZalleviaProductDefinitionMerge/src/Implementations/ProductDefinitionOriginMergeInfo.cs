/*
 * Pairs a product definition id with a flag saying whether it is contained. The id is fixed, while
 * IsContained stays settable after construction.
 */
using System;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;

namespace Zallevia.ProductDefinition.Merge.Implementations
{
    class ProductDefinitionOriginMergeInfo : IProductDefinitionOriginMergeInfo
    {
        public ProductDefinitionOriginMergeInfo(Guid deviceDefinitionId, bool isContained)
        {
            ProductDefinitionId = deviceDefinitionId;
            IsContained = isContained;
        }

        public Guid ProductDefinitionId { get; }
        public bool IsContained { get; set; }
    }
}
