using System.Collections.Generic;
using Newtonsoft.Json;
using Zallevia.MyPS.Model.ResponseModels;

namespace Zallevia.MyPS.Model.PageableResponseModels
{
    public sealed class PageableProductInfoList : PageableResponseBase
    {
        public PageableProductInfoList()
        {
            ProductInfos = new List<ProductInfo>();
        }

        [JsonProperty("productInfos")]
        public IList<ProductInfo> ProductInfos { get; set; }
    }
}
