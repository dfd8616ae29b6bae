/*
 * One page of product infos, adding a list serialized as "productInfos" to the paging fields
 * inherited from PageableResponseBase.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// Query result for product info's.
    /// </summary>
    public sealed class PageableProductInfoList : PageableResponseBase
    {
        public PageableProductInfoList()
        {
            ProductInfos = new List<ProductInfo>();
        }

        /// <summary>
        /// Product info.
        /// </summary>
        [JsonProperty("productInfos")]
        public IList<ProductInfo> ProductInfos { get; set; }
        
        public void AddProductInfo(ProductInfo productInfo)
        {
            // Contains uses default equality, and neither ProductInfo nor ModelBase overrides
            // Equals, so only the same instance is rejected while an equal copy is added.
            if (ProductInfos.Contains(productInfo))
            {
                return;
            }

            ProductInfos.Add(productInfo);
        }

        /// <summary>
        /// Empties the list but leaves Offset, Count, Total and the page links unchanged.
        /// </summary>
        public void Clear()
        {
            ProductInfos.Clear();
        }
    }
}
