/*
 * Declares Swagger metadata for the project and component routes, one Describe entry per route,
 * each keyed by a route name. Nancy matches metadata to a route by that name, so each key has to
 * equal the name given to the matching route, or the route appears undocumented. Each entry builds
 * a SwaggerRouteMetadata from the route description and chains summary, description, tag,
 * parameters, content type and status codes. The result is what the Swagger document lists for
 * each operation.
 */
using Zallevia.ToolSuite.REST.Wrappers;
using Nancy;
using Nancy.Metadata.Modules;
using Nancy.Metadata.Swagger.Core;
using Nancy.Metadata.Swagger.Fluent;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.REST.Modules
{
    /// <summary>
    /// Adds Swagger metadata to the project module.
    /// </summary>
    public class ProjectMetadataModule : MetadataModule<SwaggerRouteMetadata>
    {
        /// <summary>
        /// Passed as the tag argument of every WithDescription call below, so all these operations
        /// are grouped under one Projects heading.
        /// </summary>
        private const string Tags = "Projects";
        /// <summary>
        /// Declared only by the routes that also give a 200 response model; create, change and
        /// delete routes declare no content type.
        /// </summary>
        private static readonly string[] _produces = new[] { "application/json" };

        /// <summary>
        /// All entries are registered here once; each lambda runs only when Nancy builds metadata
        /// for the route with that name.
        /// </summary>
        public ProjectMetadataModule()
        {
            // Project list takes no parameters and documents only a 200 status, with
            // ProjectListWrapper as the body shape.
            Describe["{EB047825-C4A1-427F-A3C5-2CF7D817F978}"] = desc => new SwaggerRouteMetadata(desc).With(i => i
                .WithSummary("Returns all projects.")
                .WithDescription("Returns a list of all projects.", Tags)
                .WithProduces(_produces)
                .WithResponse("200", "OK, returned a list of all projects available.")
                .WithResponseModel("200", typeof(ProjectListWrapper)));

            // Both fields are form data; only name is required. No response model is given, so a
            // 200 shows no body; 400 covers rejected names and 409 a duplicate.
            Describe["{6F2DD3F7-1C52-462D-8F22-43A52158E528}"] = desc => new SwaggerRouteMetadata(desc).With(i => i
                .WithSummary("Creates a new project.")
                .WithDescription("Creates a new project with the given name and description.", Tags)
                .WithRequestParameter(name: "name", type: "string", description: "The name of the project to create.", location: "formData", required: true)
                .WithRequestParameter(name: "description", type: "string", description: "The description of the project to create.", location: "formData", required: false)
                .WithResponse("200", "OK, successfully created a new project.")
                .WithResponse("400", "Error, invalid characters detected, please provide a valid project name.")
                .WithResponse("409", "Error, a project with this name already exists."));

            // The parameter name project, located in the path, has to match the route's path
            // segment name for Swagger UI to fill it in; the same holds in the entries below.
            Describe["{0DB1CFBF-9673-4025-A95A-0578D059745B}"] = desc => new SwaggerRouteMetadata(desc).With(i => i
                .WithSummary("Deletes a project.")
                .WithDescription("Deletes the project with the given name.", Tags)
                .WithRequestParameter(name: "project", type: "string", description: "The project ID.", location: "path", required: true)
                .WithResponse("200", "OK, successfully deleted the project.")
                .WithResponse("404", "Error, no project for the given ID found."));

            // The 200 body is the nested ProjectListWrapper.ProjectWrapper type, and a missing
            // project ID is documented as 404.
            Describe["{9D4100C4-8B54-4C7D-AA83-79440220C1C4}"] = desc => new SwaggerRouteMetadata(desc).With(i => i
                .WithSummary("Returns the project details.")
                .WithDescription("Returns the project details for the given ID.", Tags)
                .WithRequestParameter(name: "project", type: "string", description: "The project ID.", location: "path", required: true)
                .WithProduces(_produces)
                .WithResponse("200", "OK, successfully returned the project.")
                .WithResponseModel("200", typeof(ProjectListWrapper.ProjectWrapper))
                .WithResponse("404", "Error, no project for the given ID found."));

            // The body is the doubly nested ProjectDescriptionWrapper, so it documents only the
            // description rather than the whole project.
            Describe["{62849941-C26A-475D-8E3C-C03F642042A0}"] = desc => new SwaggerRouteMetadata(desc).With(i => i
                .WithSummary("Returns the project description.")
                .WithDescription("Returns the description for the given project.", Tags)
                .WithRequestParameter(name: "project", type: "string", description: "The project ID.", location: "path", required: true)
                .WithProduces(_produces)
                .WithResponse("200", "OK, successfully returned the project description.")
                .WithResponseModel("200", typeof(ProjectListWrapper.ProjectWrapper.ProjectDescriptionWrapper))
                .WithResponse("404", "Error, no project for the given ID found."));

            // The new description is optional form data, so the document does not mark it as
            // required; only 200 and 404 are listed.
            Describe["{FFF07EEF-CE37-41FA-A4CD-031A601CF875}"] = desc => new SwaggerRouteMetadata(desc).With(i => i
                .WithSummary("Changes the project description.")
                .WithDescription("Changes the project description for the given project.", Tags)
                .WithRequestParameter(name: "project", type: "string", description: "The project ID.", location: "path", required: true)
                .WithRequestParameter(name: "description", type: "string", description: "The description of the project.", location: "formData", required: false)
                .WithResponse("200", "OK, successfully changed the project description.")
                .WithResponse("404", "Error, no project for the given ID found."));

            // The component list is modelled by ComponentListWrapper, a separate type from the
            // project wrappers.
            Describe["{63922894-4E29-4E9F-BBC1-1038792D9C67}"] = desc => new SwaggerRouteMetadata(desc).With(i => i
                .WithSummary("Returns the component list.")
                .WithDescription("Returns the component list for the given project.", Tags)
                .WithRequestParameter(name: "project", type: "string", description: "The project ID.", location: "path", required: true)
                .WithProduces(_produces)
                .WithResponse("200", "OK, successfully returned the component list.")
                .WithResponseModel("200", typeof(ComponentListWrapper))
                .WithResponse("404", "Error, no project for the given ID found."));

            // Name and type are required form fields; partnumbers is an optional form model of
            // List<string>, shown with a JSON array example. A single 400 covers both a bad type
            // and a bad name; 409 marks a duplicate component name.
            Describe["{FF0B7D00-F876-4FB1-AFEE-13B10A37CCAC}"] = desc => new SwaggerRouteMetadata(desc).With(i => i
                .WithSummary("Adds a new component to the project.")
                .WithDescription("Adds a new component with the given name and type to the project.", Tags)
                .WithRequestParameter(name: "project", type: "string", description: "The project ID.", location: "path", required: true)
                .WithRequestParameter(name: "name", type: "string", description: "The name of the component to create.", location: "formData", required: true)
                .WithRequestParameter(name: "type", type: "string", description: $"The type of the component to create.", location: "formData", required: true)
                .WithRequestModel(typeof(List<string>), "partnumbers", "The list of partnumbers used to initialize the component (e.g. [\"1111111\",\"2222222\"])", required: false, location: "formData")
                .WithResponse("200", "OK, successfully added the component.")
                .WithResponse("400", "Error, invalid type or component name.")
                .WithResponse("404", "Error, no project for the given ID found.")
                .WithResponse("409", "Error, a component with this name already exists."));

            // Two path parameters, project and component, are required; one 404 covers either ID
            // not being found.
            Describe["{AD698144-080A-4E83-B873-21D11B7E4080}"] = desc => new SwaggerRouteMetadata(desc).With(i => i
                .WithSummary("Returns the component.")
                .WithDescription("Returns the component for the given project ID and component ID.", Tags)
                .WithRequestParameter(name: "project", type: "string", description: "The project ID.", location: "path", required: true)
                .WithRequestParameter(name: "component", type: "string", description: "The component ID.", location: "path", required: true)
                .WithProduces(_produces)
                .WithResponse("200", "OK, successfully returned the component.")
                .WithResponseModel("200", typeof(ComponentListWrapper.ComponentWrapper))
                .WithResponse("404", "Error, no project/component for the given ID found."));

            // Like project deletion, no content type or response model is declared, so only the
            // status codes describe the outcome.
            Describe["{1821F84F-4F81-493F-99B0-BF8BD8C66AE2}"] = desc => new SwaggerRouteMetadata(desc).With(i => i
                .WithSummary("Deletes the component.")
                .WithDescription("Deletes the component for the given project ID and component ID.", Tags)
                .WithRequestParameter(name: "project", type: "string", description: "The project ID.", location: "path", required: true)
                .WithRequestParameter(name: "component", type: "string", description: "The component ID.", location: "path", required: true)
                .WithResponse("200", "OK, successfully deleted the component.")
                .WithResponse("404", "Error, no project/component for the given ID found."));
        }
    }
}
