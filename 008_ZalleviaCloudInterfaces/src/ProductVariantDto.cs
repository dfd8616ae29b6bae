namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// DTO class to convert a ProductVariant into a lightweight
    /// version to use it in the Web API
    /// </summary>
    public class ProductVariantDto
    {
        /// <summary>
        /// Lightweight variant for the web API.
        /// </summary>
        public int Id { get; set; }

        public string ProductName { get; set; }

        public string ProductId { get; set; }

        public string ProductDescription { get; set; }
    }
}
