using System;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Represents a product image with the corresponding product number.
    /// </summary>
    public readonly struct ProductImage
    {
        /// <summary>
        /// Creates a <see cref="ProductImage"/> struct instance with the given base64 encoded image.
        /// </summary>
        /// <param name="base64Image">The base64 encoded image.</param>
        public ProductImage(string base64Image) : this(string.Empty, base64Image)
        {
        }

        /// <summary>
        /// Creates a <see cref="ProductImage"/> struct instance with the given partnr and the corresponding base64 encoded image.
        /// </summary>
        /// <param name="partnr">The part number that it corresponds to this image.</param>
        /// <param name="base64Image">The base64 encoded image.</param>
        public ProductImage(string partnr, string base64Image)
        {
            Partnr = partnr;
            // The image is decoded here, so invalid base64 throws FormatException when the struct
            // is constructed; the one-argument constructor stores an empty part number.
            Image = Convert.FromBase64String(base64Image);
        }

        /// <summary>
        /// The part number that it corresponds to this image.
        /// </summary>
        /// <value>
        ///     Numeric value that defines the product.
        /// </value>
        public string Partnr { get; }

        /// <summary>
        /// The image that corresponds to the given product number.
        /// </summary>
        public byte[] Image { get; }
    }
}
