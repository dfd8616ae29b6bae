/*
 * Data holder for a product: vendor, type code, part number and key strings, string lists of types
 * and subcategories, and its Connector list.
 */
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Rest.Models.Products
{
    public class Product
    {
        public string Vendor { get; set; }

        public string TypeCode { get; set; }

        public string PartNumber { get; set; }

        public List<string> Types { get; set; }

        public List<string> Subcategories { get; set; }

        public string Key { get; set; }

        public List<Connector> Connectors { get; set; }
    }
}
