using Zallevia.MyPS.Model.ResponseModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.MyPSToRemove
{
    /// <summary>
    /// A static in-memory product list, loaded once from MyPSToRemove\product_items.json under the
    /// process's current directory. If the file is missing or malformed, the static constructor
    /// throws, and every later use of the class raises TypeInitializationException. The lookups and
    /// the count scan the list and then block the calling thread for 2.5 s. GetProducts blocks 50
    /// ms per item.
    /// </summary>
    public static class ProductsDataProvider
    {
        static readonly IList<ProductInfo> products;

        static ProductsDataProvider()
        {
            products = new List<ProductInfo>();
            // The file is resolved from the current working directory, which may differ from the
            // executable's folder.
            var path = Directory.GetCurrentDirectory();

            path = Path.Combine(path, @"MyPSToRemove\product_items.json");
            var text = File.ReadAllText(path);

            // The deserialized list replaces the empty list created above; a JSON null would leave
            // products null.
            products = JsonConvert.DeserializeObject<IList<ProductInfo>>(text);
        }

        public static ProductInfo GetProductByPartNumber(string partNumber)
        {
            ProductInfo pi = null;
            // The first match wins. With no match, null is returned, still after the delay.
            foreach (var product in products)
            {
                if (product.PartNumber == partNumber)
                {
                    pi = product;
                    break;
                }
            }

            Task.Delay(2500).Wait();

            return pi;
        }

        public static ProductInfo GetProductById(Guid id)
        {
            ProductInfo pi = null;
            foreach (var product in products)
            {
                if (id.Equals(product.Id))
                {
                    pi = product;
                    break;
                }
            }

            Task.Delay(2500).Wait();

            return pi;
        }

        public static IList<ProductInfo> GetProducts()
        {
            // Returns a new list, so callers cannot alter the cached list, but the ProductInfo
            // objects are shared. For example, 40 products take about 2 s.
            IList<ProductInfo> ret = new List<ProductInfo>(products.Count);
            foreach (var product in products)
            {
                ret.Add(product);
                Task.Delay(50).Wait();
            }
            return ret;
        }

        public static int GetProductCount()
        {
            Task.Delay(2500).Wait();

            return products.Count;
        }
    }
}
