using System;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.MyPS.Model.ResponseModels;
using Zallevia.MyPS.Simulation;

namespace Cloud.Tests
{
    /// <summary>Part 281: the offline product service reads Data/product_items.json from the working folder.</summary>
    public class ProductsDataProviderTests
    {
        [Fact]
        public void Job_LooksUpFiltersAndCountsProductsFromTheLocalFile()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "myps-sim-" + Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(Path.Combine(folder.FullName, "Data"));
            File.WriteAllText(Path.Combine(folder.FullName, "Data", "product_items.json"),
                "[{\"Id\":\"8d0a3c52-0000-4000-8000-000000000001\",\"PartNumber\":\"8022151\",\"TypeCode\":\"CPX-AP-I-EP\",\"ProductGroup\":\"Terminals\",\"state\":1}," +
                " {\"Id\":\"8d0a3c52-0000-4000-8000-000000000002\",\"PartNumber\":\"8047502\",\"TypeCode\":\"CMMT-AS\",\"ProductGroup\":\"Drives\",\"state\":3}," +
                " {\"Id\":\"8d0a3c52-0000-4000-8000-000000000003\",\"PartNumber\":\"574173\",\"TypeCode\":\"CPX-FB33\",\"ProductGroup\":\"Terminals\",\"state\":-1}]");
            var previous = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(folder.FullName);
                Assert.Equal(3, ProductsDataProvider.GetProductCount());
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
            }

            Assert.Equal("CMMT-AS", ProductsDataProvider.GetProductByPartNumber("8047502").TypeCode);
            Assert.Null(ProductsDataProvider.GetProductByPartNumber("8047502 "));
            Assert.Equal("574173", ProductsDataProvider.GetProductById(Guid.Parse("8d0a3c52-0000-4000-8000-000000000003")).PartNumber);

            // Unknown-state products match every state; the type code must match exactly.
            var terminals = ProductsDataProvider.GetProducts(new ProductInfo { TypeCode = "CPX-AP-I-EP", ProductState = ProductState.Active });
            Assert.Equal("8022151", Assert.Single(terminals).PartNumber);
            var unknownState = ProductsDataProvider.GetProducts(new ProductInfo { TypeCode = "CPX-FB33", ProductGroup = "terminals", ProductState = ProductState.Expired });
            Assert.Equal("574173", Assert.Single(unknownState).PartNumber);
            var group = ProductsDataProvider.GetProducts(new ProductInfo { ProductGroup = "Terminals", ProductState = ProductState.Active });
            Assert.Equal(new[] { "8022151", "574173" }, group.Select(p => p.PartNumber));

            var copy = ProductsDataProvider.GetProducts();
            copy.Clear();
            Assert.Equal(3, ProductsDataProvider.GetProducts().Count);
        }
    }
}
