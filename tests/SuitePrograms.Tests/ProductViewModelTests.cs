using Xunit;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.ViewModels.Catalog;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The catalog's search over a product's vendor, order code and part number.
    /// </summary>
    public class ProductViewModelTests
    {
        [Fact]
        public void AProductWithoutOrderCodeIsFoundByItsPartNumber()
        {
            var product = new ProductViewModel(null, new SuiteCatalogItem()) { PartNumber = "8091234" };

            Assert.Null(product.OrderCode);
            Assert.True(product.Contains("9123"));
            Assert.False(product.Contains("5555"));
        }
    }
}
