using System.Globalization;
using Xunit;
using Zallevia.MyPS.Model.Common;
using Zallevia.MyPS.Model.ResponseModels;
using Zallevia.MyPS.ReSTClient.Services;

namespace Cloud.Tests
{
    public class ProductsServiceTests
    {
        [Fact]
        public void ProductByPartNumber_IsAskedForInTheGivenLanguage()
        {
            using (var server = new OneRequestServer("{\"offset\":0,\"count\":0,\"total\":0,\"productInfos\":[]}"))
            {
                var product = new Callback<ServiceResult<ProductInfo>>();

                new ProductsService(server.BaseUri).GetAsync("8022151", product.Completed, null, product.Failed, new CultureInfo("de-DE"));

                Assert.Null(product.Result.Data);
                Assert.Equal("GET /products?partnumber=8022151&language=de-DE HTTP/1.1", server.RequestLine.Result);
            }
        }
    }
}
