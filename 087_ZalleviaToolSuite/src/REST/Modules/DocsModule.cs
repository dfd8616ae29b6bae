/*
 * Serves the generated Swagger document for the API at /docs, built from the cached routes and
 * their metadata, with an empty host and base path and HTTP as the only scheme.
 */
using Nancy.Metadata.Swagger.Modules;
using Nancy.Routing;

namespace Zallevia.ToolSuite.REST.Modules
{
    /// <summary>
    /// Provides information about the REST API.
    /// </summary>
    public class DocsModule : SwaggerDocsModuleBase
    {
        public DocsModule(IRouteCacheProvider routeCacheProvider) : base(
            routeCacheProvider: routeCacheProvider,
            meta: "/docs",
            title: "REST API",
            version: "v1.0",
            host: string.Empty,
            basePath: string.Empty,
            description: @"Zallevia Tool Suite REST API.",
            schemes: new[] { "http" })
        {
        }
    }
}
