namespace Zallevia.Package.Adapter.Reader
{
    /// <summary>
    /// A product a package is meant for: type code, part number and product group.
    /// </summary>
    public class ProductIdentifier
    {
        public ProductIdentifier()
        {
        }

        public ProductIdentifier(string typeCode, string partNumber, string productGroup)
        {
            TypeCode = typeCode;
            PartNumber = partNumber;
            ProductGroup = productGroup;
        }

        public string TypeCode { get; set; }

        public string PartNumber { get; set; }

        public string ProductGroup { get; set; }

        public override string ToString()
        {
            return $"{TypeCode} ({PartNumber})";
        }
    }
}
