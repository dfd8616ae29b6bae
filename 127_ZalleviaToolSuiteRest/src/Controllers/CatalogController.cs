using System.Linq;
using System.Net;
using System.Net.Http;

using Zallevia.Common.ExtensionMethods;
using Zallevia.ToolSuite.Rest.Models.Catalog;
using Zallevia.ToolSuite.Rest.Services;

using Microsoft.Web.Http;

using Newtonsoft.Json;

using NJsonSchema.References;

using NSwag.Annotations;
using Zallevia.ToolSuite.Rest.Utils.ExceptionFilters;
using System.Web.Http;

namespace Zallevia.ToolSuite.Rest.Controllers
{
    /// <summary>
    /// Controller to access Catalog functionality of Rest
    /// </summary>
    [ApiVersion("1.0")]
    [ApiVersion("2.0")]
    [RoutePrefix("api/v{version:apiVersion}")]
    [InternalExceptionFilter]
    public class CatalogController : ApiController
    {
        /// <summary>
        /// Catalog service instance to handle catalog requests
        /// </summary>
        private static CatalogService _catalogService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogController"/> class
        /// </summary>
        /// <param name="catalogService">The CatalogService instance</param>
        internal CatalogController(CatalogService catalogService)
        {
            // The field is static, so each new controller replaces the instance that all
            // controllers use.
            _catalogService = catalogService;
        }

        /// <summary>
        /// Gets all products of the catalog
        /// </summary>
        /// <returns>List of catalog items</returns>
        [Route("products")]
        [HttpGet]
        [SwaggerResponse(HttpStatusCode.OK, typeof(CatalogItem), Description = "Successful call")]
        public HttpResponseMessage GetProducts()
        {
            // This is lazy. The catalog items are created when SerializeObject enumerates the
            // sequence.
            var products = _catalogService.GetProducts().Select((ci) => new CatalogItem(ci));

            // The JSON is serialized by hand into UTF-8 StringContent, so the response is always
            // application/json and skips Web API content negotiation.
            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(JsonConvert.SerializeObject(products), System.Text.Encoding.UTF8, "application/json")
            };
        }
    }
}
