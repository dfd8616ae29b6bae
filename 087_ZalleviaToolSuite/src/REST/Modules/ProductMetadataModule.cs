/*
 * Swagger documentation for the product listing route: a 200 response whose body is a ProductList,
 * JSON output, a description under the "Products" tag, and a summary.
 */
using Nancy.Metadata.Modules;
using Nancy.Metadata.Swagger.Core;
using Nancy.Metadata.Swagger.Fluent;

namespace Zallevia.ToolSuite.REST.Modules
{
    public class ProductMetadataModule : MetadataModule<SwaggerRouteMetadata>
    {
        private const string Tags = "Products";
        public ProductMetadataModule()
        {
            // The key has to equal the route name given to the Get route in ProductModule, since
            // that name is what ties this description to the route.
            Describe["{2AAB0F81-672D-4238-889C-443CF78B4E03}"] = desc => new SwaggerRouteMetadata(desc).With(i => i
                    .WithResponse("200", "OK, returned a list of all products available.")
                        .WithResponseModel("200", typeof(ProductList))
                        .WithDescription("Returns a list of all products.", Tags)
                        .WithProduces(_produces)
                    .WithSummary("Returns all products.")
                );
        }
        private static readonly string[] _produces ={
            "application/json"
        };
    }
}
