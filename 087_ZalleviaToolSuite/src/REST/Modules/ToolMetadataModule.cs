/*
 * Declares Swagger metadata for the tool list route, matched by the route name the tool module
 * also uses for its GET on /tools. The query parameter documented here matches the partnumber
 * value that route reads from the request query.
 */
using Zallevia.ToolSuite.REST.Wrappers;
using Nancy;
using Nancy.Metadata.Modules;
using Nancy.Metadata.Swagger.Core;
using Nancy.Metadata.Swagger.Fluent;

namespace Zallevia.ToolSuite.REST.Modules
{
    /// <summary>
    /// Adds Swagger metadata to the tool module.
    /// </summary>
    public class ToolMetadataModule : MetadataModule<SwaggerRouteMetadata>
    {
        /// <summary>
        /// Passed as the tag argument so the tool operation is grouped under a Tools heading.
        /// </summary>
        private const string Tags = "Tools";
        private static readonly string[] _produces = new[] { "application/json" };

        public ToolMetadataModule()
        {
            // Partnumber is optional and read from the query string, so omitting it documents the
            // unfiltered list; the body is ToolListWrapper.
            Describe["{8D407B7F-F9EE-4EFC-855E-ECB9CDBF9192}"] = desc => new SwaggerRouteMetadata(desc).With(i => i
                .WithSummary("Returns all tools.")
                .WithDescription("Returns a list of all installed tools", Tags)
                .WithRequestParameter(name: "partnumber", type: "string", description: "Show only tools supporting the given partnumber.", location: "query", required: false)
                .WithProduces(_produces)
                .WithResponse("200", "OK, returned a list of all installed tools.")
                .WithResponseModel("200", typeof(ToolListWrapper)));
        }
    }
}
