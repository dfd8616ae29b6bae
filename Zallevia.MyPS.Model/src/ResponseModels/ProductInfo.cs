using Newtonsoft.Json;
using Zallevia.MyPS.Model.Common;

namespace Zallevia.MyPS.Model.ResponseModels
{
    public sealed class ProductInfo : ResponseInfoBase
    {
        public ProductInfo()
        {
            ProductState = ProductState.Unknown;
            ProductInfoLocation = ItemLocationType.Unknown;
        }

        public string PartNumber { get; set; }

        public string TypeCode { get; set; }

        public string ProductGroup { get; set; }

        public string Description { get; set; }

        [JsonProperty("state")]
        public ProductState ProductState { get; set; }

        [JsonIgnore]
        public ItemLocationType ProductInfoLocation { get; set; }
    }
}
