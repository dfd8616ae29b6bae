/*
 * Builds a flat list of the products that loaded tools declare in their plugin metadata, and
 * serves it on GET /products. The first module construction walks every device tool token, parses
 * its products JSON stored under either the V0.1 or the V0.2 key, and appends one ProductWrapper
 * per product to a static ProductList. Later constructions find the list non-null and reuse it, so
 * it is built once per process. The static list and its lock are shared by all instances.
 */
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.REST.Contracts;
using Nancy;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.REST.Modules
{
    public class ProductModule : NancyModule
    {
        private const string Url = "/products";
        private readonly SystemInstances _systemInstances;
        private static ProductList products;
        private static readonly object productsLock = new object();

        /// <summary>
        /// Shape of the JSON held in tool metadata; the field names match the JSON keys that
        /// Json.NET maps onto them.
        /// </summary>
        private struct Payload_V0_1
        {
            public Product[] products;
        }

        private struct Payload_V0_2
        {
            public Product_V0_2[] products;
        }

        private struct Product
        {
            public string typecode;
            public string partnr;
            public string[] categories;
        }

        private struct Product_V0_2
        {
            public string vendor;
            public string typecode;
            public string partnr;
            public string[] types;
            public string[] subcategories;
        }

        private const string Products_V0_1 = "Products_V0.1";
        private const string Products_V0_2 = "Products_V0.2";

        public ProductModule(SystemInstances systemInstances) : base(Url)
        {
            _systemInstances = systemInstances;

            // The lock covers both the null check and the build, so two modules constructed at the
            // same time cannot both build the list.
            lock (productsLock)
            if (products == null)
            {
                products = new ProductList();
                foreach (var entry in _systemInstances.ToolManager.DeviceToolTokens)
                {
                    // A tool that has both keys is read only as V0.1. Example: the value
                    // {"products":[{"typecode":"A","partnr":"1"}]} adds one entry with Name A,
                    // PartNr 1, and the tool's id, GUID in hyphenated "D" form, and version.
                    if (entry.PluginMetadata.Metadata.ContainsKey(Products_V0_1))
                    {
                        // If the JSON cannot be parsed, deserialization throws before anything is
                        // added, so that tool adds no products and the loop moves on to the next
                        // tool.
                        try
                        {
                            var toolProducts =
                                JsonConvert.DeserializeObject<Payload_V0_1>(
                                    entry.PluginMetadata.Metadata[Products_V0_1]);
                            // If the JSON has no "products" field the array is null and the tool
                            // contributes no products.
                            foreach (var product in toolProducts.products ?? new Product[0])
                                products.Products.Add(new ProductWrapper()
                                {
                                    Name = product.typecode,
                                    PartNr = product.partnr,
                                    ToolId = entry.PluginMetadata.Id,
                                    ToolGuid = entry.PluginMetadata.ToolGuid.ToString("D"),
                                    ToolVersion = entry.PluginMetadata.Version,
                                });
                        }
                        catch (JsonException  exception)
                        {
                        }
                    }
                    else if (entry.PluginMetadata.Metadata.ContainsKey(Products_V0_2))
                    {
                        try
                        {
                            var toolProducts =
                                JsonConvert.DeserializeObject<Payload_V0_2>(
                                    entry.PluginMetadata.Metadata[Products_V0_2]);
                            // V0.2 entries carry ToolId, ToolGuid and ToolVersion in the
                            // response.
                            foreach (var product in toolProducts.products ?? new Product_V0_2[0])
                                products.Products.Add(new ProductWrapper()
                                {
                                    Name = product.typecode,
                                    PartNr = product.partnr,
                                    ToolId = entry.PluginMetadata.Id,
                                    ToolGuid = entry.PluginMetadata.ToolGuid.ToString("D"),
                                    ToolVersion = entry.PluginMetadata.Version,
                                });
                        }
                        catch (JsonException exception)
                        {
                        }
                    }
                }
            }
            _systemInstances = systemInstances;
            // This route has a name and an empty path, so it answers GET /products itself. Its
            // name matches the Describe key in ProductMetadataModule, and it returns the shared
            // list built above.
            Get["{2AAB0F81-672D-4238-889C-443CF78B4E03}", string.Empty] = p => { return products; };
        }

    }
}
