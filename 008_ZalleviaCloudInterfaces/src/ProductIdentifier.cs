namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// Identifies a product by its order code and/or type code.
    /// </summary>
    /// <remarks>
    /// If the PartNumber is not available, the TypeCode can be used to identify a device
    /// </remarks>
    public class ProductIdentifier
    {
        /// <summary>
        /// Either value may be null; TypeCode can stand in when PartNumber is missing.
        /// </summary>
        public string PartNumber { get; set; }

        public string TypeCode { get; set; }
    }
}
