/*
 * Serves a fixed product catalogue read once from a JSON file in the working directory's Data
 * folder, with lookups by part number or id, a full list, a filtered list and a count. The static
 * constructor fills one shared list that every method reads but none changes. Most methods block
 * the calling thread for a fixed delay before returning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Zallevia.MyPS.Model.ResponseModels;

using Newtonsoft.Json;

namespace Zallevia.MyPS.Simulation
{
    public static class ProductsDataProvider
    {
        private static readonly IList<ProductInfo> products;

        static ProductsDataProvider()
        {
            products = new List<ProductInfo>();

            // The path is built from the current directory at the class's first use, not from the
            // assembly's location, and a missing file makes the type initializer throw.
            string jsonContent = File.ReadAllText(Path.Combine(Directory.GetCurrentDirectory(), "Data", "product_items.json"));

            products = JsonConvert.DeserializeObject<IList<ProductInfo>>(jsonContent);
        }

        public static ProductInfo GetProductByPartNumber(string partNumber)
        {
            ProductInfo result = null;

            foreach (var product in products)
            {
                // This is an exact, case-sensitive match, unlike the case-insensitive part number
                // filter in GetProducts(filter).
                if (product.PartNumber == partNumber)
                {
                    result = product;

                    break;
                }
            }

            // The 2.5-second wait happens whether or not a match was found, and a miss returns
            // null.
            Task.Delay(2500).Wait();

            return result;
        }

        public static ProductInfo GetProductById(Guid id)
        {
            ProductInfo result = null;

            foreach (var product in products)
            {
                if (id.Equals(product.Id))
                {
                    result = product;

                    break;
                }
            }

            Task.Delay(2500).Wait();

            return result;
        }

        public static IList<ProductInfo> GetProducts()
        {
            IList<ProductInfo> result = new List<ProductInfo>(products.Count);

            foreach (var product in products)
            {
                result.Add(product);
                // The wait is per item, so a catalogue of 20 products takes about one second to
                // list.
                Task.Delay(50).Wait();
            }

            return result;
        }

        public static IList<ProductInfo> GetProducts(ProductInfo filter)
        {
            IEnumerable<ProductInfo> query = new List<ProductInfo>();

            // Products in the Unknown state pass whatever state the filter asks for.
            query = products.Where(p => p.ProductState == ProductState.Unknown || p.ProductState == filter.ProductState);

            // Null or empty strings leave that criterion out, so the remaining filters narrow the
            // result together.
            if (!string.IsNullOrEmpty(filter.TypeCode))
            {
                // The type code is compared case-sensitively, while the part number and group
                // checks ignore case.
                query = query.Where(p => p.TypeCode.Equals(filter.TypeCode));
            }
            if (!string.IsNullOrEmpty(filter.PartNumber))
            {
                query = query.Where(p => p.PartNumber.Equals(filter.PartNumber, StringComparison.OrdinalIgnoreCase));
            }
            if (!string.IsNullOrEmpty(filter.ProductGroup))
            {
                query = query.Where(p => p.ProductGroup.Equals(filter.ProductGroup, StringComparison.OrdinalIgnoreCase));
            }

            // ToList runs the deferred Where clauses once and returns them as a new list.
            return query.ToList();
        }

        // utility methods

        public static int GetProductCount()
        {
            Task.Delay(2500).Wait();

            return products.Count;
        }
    }
}
