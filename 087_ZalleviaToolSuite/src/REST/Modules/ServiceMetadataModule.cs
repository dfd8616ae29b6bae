/*
 * Supplies Swagger documentation for the two service routes. Each Describe entry is keyed by the
 * same route name that ServiceModule registers, so Nancy's metadata lookup pairs the description
 * with that route. Both entries share one tag and one JSON content type, and each names the
 * wrapper type whose shape documents the 200 response.
 */
using Zallevia.ToolSuite.REST.Wrappers;
using Nancy.Metadata.Modules;
using Nancy.Metadata.Swagger.Core;
using Newtonsoft.Json;
using static Nancy.Metadata.Swagger.Fluent.SwaggerRouteMetadataExtensions;
using static Nancy.Metadata.Swagger.Fluent.SwaggerEndpointInfoExtensions;

namespace Zallevia.ToolSuite.REST.Modules
{
    public class ServiceMetadataModule : MetadataModule<SwaggerRouteMetadata>
    {
        private const string Tags = "Services";
        /// <summary>
        /// Shared by both route descriptions; because it is static, one array serves every instance
        /// of this module.
        /// </summary>
        private static readonly string[] _produces = new[] { "application/json" };

        public ServiceMetadataModule()
        {
            Describe["{E768AA06-189D-492C-98E8-C0D0B2EA7806}"] = desc => new SwaggerRouteMetadata(desc)
                .With(i => i.WithSummary("Returns all services.")
                    .WithDescription("Returns a list of all services", Tags)
                    .WithProduces(_produces)
                    .WithResponse("200", "OK, returned a list of all services available.")
                    .WithResponseModel("200", typeof(ServiceLocatorWrapper.ListWrapper))
                );

            Describe["{4440EAF8-7F73-4793-876D-F35313648CCB}"] = desc => new SwaggerRouteMetadata(desc)
                .With(i => i.WithSummary("Returns a single service.")
                    .WithDescription("Returns a service for the given instance ID.", Tags)
                    .WithProduces(_produces)
                    .WithResponse("200", "OK, returned a service for the given instance ID.")
                    .WithResponse("404", "Error, no service for the given instance ID found.")
                    .WithRequestParameter("instance", "string", null, true, null, "path")
                    .WithResponseModel("200", typeof(ServiceWrapper))
                );
        }
    }
}
