/*
 * Response model for the product listing: ProductList wraps the flat list of ProductWrapper
 * records, one per product a tool declares, and is what the products route returns and Swagger
 * describes.
 */
using System.Collections.Generic;

namespace Zallevia.ToolSuite.REST.Modules
{
    public class ProductList
    {
        public ProductList()
        {
            // The list starts empty rather than null, so callers can add to Products straight
            // away.
            Products = new List<ProductWrapper>();
        }
        public List<ProductWrapper> Products
        {
            get;
            set;
        }
    }

    /// <summary>
    /// ToolId, ToolGuid and ToolVersion name the tool that declares the product.
    /// </summary>
    public class ProductWrapper
    {
        public ProductWrapper()
        {
        }

        public string Name
        {
            get;
            set;
        }
        public string PartNr
        {
            get;
            set;
        }
        public string ToolId
        {
            get;
            set;
        }
        public string ToolGuid
        {
            get;
            set;
        }
        public string ToolVersion
        {
            get;
            set;
        }
    }
}
