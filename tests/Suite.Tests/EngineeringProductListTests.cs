using System.Linq;
using Xunit;
using Zallevia.ComponentData;

namespace Suite.Tests
{
    public class EngineeringProductListTests
    {
        [Fact]
        public void GetProductsSkipsProductsWithoutPartNumberOrOrderCode()
        {
            var list = new EngineeringProductList();
            list.Add(new EngineeringProduct { OrderCode = "CPX-AP-I" });
            list.Add(new EngineeringProduct { PartNumber = "8047502", OrderCode = "CMMT-AS-C2" });
            list.Add(new EngineeringProduct { PartNumber = "8047503" });

            Assert.Equal(new[] { "8047502", "8047503" }, list.GetProducts("^80475", null).Select(p => p.PartNumber));
            Assert.Equal(new[] { "8047502" }, list.GetProducts(null, "^CMMT").Select(p => p.PartNumber));
        }
    }
}
