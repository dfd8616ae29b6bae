using System;
using System.Globalization;
using Newtonsoft.Json;

namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// Represents a product info.
    /// </summary>
    public sealed class ProductInfo : ModelBase
    {
        /// <summary>
        /// Defaults to the invariant culture and Unknown state and location.
        /// </summary>
        public ProductInfo()
        {
            Id = Guid.Empty;
            PartNumber = null;
            TypeCode = null;
            ProductGroup = null;
            ProductState = Zallevia.Cloud.Interfaces.ProductState.Unknown;
            ProductInfoLocation = ItemLocationType.Unknown;
            Language = CultureInfo.InvariantCulture;
            Description = string.Empty;
        }

        /// <summary>
        /// Gets or sets the language.
        /// </summary>
        /// <value>
        /// The language.
        /// </value>
        public CultureInfo Language { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the part number.
        /// </summary>
        /// <value>
        /// The part number.
        /// </value>
        public string PartNumber { get; set; }

        /// <summary>
        /// Gets or sets the type code.
        /// </summary>
        /// <value>
        /// The type code.
        /// </value>
        public string TypeCode { get; set; }

        /// <summary>
        /// Gets or sets the product group.
        /// </summary>
        /// <value>
        /// The product group.
        /// </value>
        public string ProductGroup { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        [JsonProperty("state")]
        public ProductState ProductState { get; set; }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>
        /// The URL.
        /// </value>
        public Uri Url { get; set; }

        /// <summary>
        /// Local location only, never serialized.
        /// </summary>
        [JsonIgnore]
        public ItemLocationType ProductInfoLocation { get; set; }
    }
}
