/*
 * Exposes HTTP endpoints under api/v{version}/projects for listing, creating, updating and
 * deleting projects, and for working with a project's components, their setup options, their
 * engineering data and their connections. Each action awaits one call on a ProjectService or
 * ComponentService, serializes the result with Json.NET, and returns it as a UTF-8
 * application/json response with status 200. Most actions wrap that call in a try/catch that maps
 * the exception types it catches to a status code: ResourceNotFoundException to 404,
 * ResourceConflictException to 409 and BadRequestException to 400. On that path it logs a warning
 * and returns the exception message as the body. The services and the logger are held in static
 * fields that the constructor sets, so every controller instance uses whatever the most recent
 * construction supplied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Cors;
using System.Web.Http.Description;
using Zallevia.ProjectModel.Core;
using Zallevia.ToolSuite.Rest.Models.Component;
using Zallevia.ToolSuite.Rest.Models.Requests;
using Zallevia.ToolSuite.Rest.Services;
using Zallevia.ToolSuite.Rest.Utils.ExceptionFilters;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;
using log4net;
using Microsoft.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Swashbuckle.Swagger.Annotations;
using Device = Zallevia.ToolSuite.Rest.Models.Device.Device;
using Project = Zallevia.ToolSuite.Rest.Models.Projects.Project;
using ProjectMetadata = Zallevia.ToolSuite.Rest.Models.Projects.ProjectMetadata;

namespace Zallevia.ToolSuite.Rest.Controllers
{
    /// <summary>
    /// All endpoints for /api/projects.  Allows the user to view a list of all projects, create, update, delete, or get a project.
    /// </summary>
    [ApiVersion("1.0")]
    [RoutePrefix("api/v{version:apiVersion}")]
    [InternalExceptionFilter]
    public class ProjectController : ApiController
    {
        /// <summary>
        /// Static rather than per-instance, so assigning it in the constructor replaces the service
        /// seen by every live and future controller instance.
        /// </summary>
        private static ProjectService _projectService;

        /// <summary>
        /// Used only by the two setup endpoints; every other endpoint goes through the project
        /// service.
        /// </summary>
        private static ComponentService _componentService;
        /// <summary>
        /// Receives a Warn entry, prefixed with a label and the exception type name, whenever a
        /// caught service exception is turned into an error response.
        /// </summary>
        private static ILog _logger;

        /// <summary>
        /// The constructor is internal and takes every dependency, so whatever creates the
        /// controllers must be able to reach it and pass all three arguments.
        /// </summary>
        internal ProjectController(ProjectService projectService, ComponentService componentService, ILog logger)
        {
            _projectService = projectService;
            _componentService = componentService;
            _logger = logger;
        }

        /// <summary>
        /// Gets all projects in the configured working directory.
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("projects")]
        [SwaggerResponse(HttpStatusCode.OK, "Successful call", typeof(IEnumerable<ProjectMetadata>))]
        public async Task<HttpResponseMessage> GetProjects()
        {
            // No exception is caught here, so any failure inside the service leaves the action
            // instead of producing a status code locally.
            var projects = await _projectService.GetRecentProjectsAsync();

            // The list is serialized with default Json.NET settings, so shared objects are written
            // out in full wherever they appear. The component endpoints use reference-preserving
            // settings instead.
            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(JsonConvert.SerializeObject(projects), System.Text.Encoding.UTF8, "application/json")
            };
        }

        /// <summary>
        /// Gets a project's metadata by a given id.
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("projects/{id}")]
        [SwaggerResponse(HttpStatusCode.OK, "Successful call", typeof(ProjectMetadata))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The job does not exist.")]
        [SwaggerResponse(HttpStatusCode.Conflict, "Two projects were found with the same id.")]
        public async Task<HttpResponseMessage> GetProject(Guid id)
        {
            // Declared outside the try so the success path below can use the value after the catch
            // blocks have returned early.
            ProjectMetadata project;
            try
            {
                // The service signals a missing id with ResourceNotFoundException and more than
                // one project with the same id with ResourceConflictException. Both are turned
                // into responses below.
                project = await _projectService.GetProjectMetadataAsync(id);
            }
            catch (ResourceNotFoundException e)
            {
                // The log label is fixed text, so it stays the same even if the action is renamed.
                _logger.Warn($"GetProjectAsync - {e.GetType().Name}: {e.Message}");
                // The body is the raw exception message as plain text, not JSON, so clients must
                // check the status before they parse the content.
                return new HttpResponseMessage(HttpStatusCode.NotFound) {Content = new StringContent(e.Message)};
            }
            catch (ResourceConflictException e)
            {
                _logger.Warn($"GetProjectAsync - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.Conflict) {Content = new StringContent(e.Message)};
            }

            // Reached only when the service call returned without throwing. The metadata object is
            // serialized as it is.
            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(JsonConvert.SerializeObject(project), System.Text.Encoding.UTF8, "application/json")
            };
        }

        /// <summary>
        /// Deletes a project with the given id if it is known in the database and deletes the corresponding folders and files in the file system.
        /// </summary>
        /// <returns></returns>
        [HttpDelete, Route("projects/{id}")]
        [SwaggerResponse(HttpStatusCode.OK, "Successful call")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The project is not found.", typeof(string))]
        [SwaggerResponse(HttpStatusCode.Conflict, "Two projects were found with the same id.")]
        public async Task<HttpResponseMessage> DeleteProject(Guid id)
        {
            try
            {
                // Per the summary, this removes both the database entry and the files on disk.
                // Nothing is returned, so success is signalled only by the status code.
                await _projectService.DeleteProjectAsync(id);
            }
            catch (ResourceNotFoundException e)
            {
                _logger.Warn($"DeleteProjectAsync - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent(e.Message) };
            }
            catch (ResourceConflictException e)
            {
                _logger.Warn($"DeleteProjectAsync - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.Conflict) { Content = new StringContent(e.Message) };
            }

            // The success response has no content, unlike the create and update endpoints, which
            // echo the metadata.
            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK
            };
        }

        /// <summary>
        /// Creates a new empty project.
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        [HttpPost, Route("projects")]
        [SwaggerResponse(HttpStatusCode.OK, "Successful call", typeof(ProjectMetadata))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "The id field is set, or a project already exists at the given location.")]
        public async Task<HttpResponseMessage> CreateProject([FromBody] Project project)
        {
            // The service returns the interface type; it is wrapped in the REST ProjectMetadata
            // model before serialization, so only what that model exposes is sent back.
            IProjectMetadata metaData;
            ProjectMetadata result;
            try
            {
                // Only BadRequestException is caught, which covers an id set on the request or an
                // existing project at the target location. Any other exception type propagates.
                metaData = await _projectService.CreateProject(project);
            }
            catch (BadRequestException e)
            {
                _logger.Warn($"CreateProject - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(e.Message) };
            }

            // Runs only after a successful creation, so metaData is always assigned at this point.
            result = new ProjectMetadata(metaData);

            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(JsonConvert.SerializeObject(result), System.Text.Encoding.UTF8, "application/json")
            };
        }

        /// <summary>
        /// Updates a project by a given id.
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        [HttpPut, Route("projects")]
        [SwaggerResponse(HttpStatusCode.OK, "Successful call", typeof(ProjectMetadata))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "The id field is unset or the location field is not empty.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The project is not found.")]
        public async Task<HttpResponseMessage> UpdateProject([FromBody] Project project)
        {
            // A request body that sets Location is rejected before the service is called. A null
            // Location is the only accepted value, so clients must omit the field on update.
            if (project.Location != null)
            {
                // Thrown outside any try block, so this is not turned into a response inside this
                // action; it propagates like an uncaught service exception.
                throw new BadRequestException("The location of the project cannot be changed.");
            }

            IProjectMetadata metaData;
            ProjectMetadata result;
            try
            {
                // The project to update is identified by the id inside the body, not by the route,
                // which has no {id} segment.
                metaData = await _projectService.UpdateProject(project);
            }
            catch (ResourceNotFoundException e)
            {
                _logger.Warn($"UpdateProject - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent(e.Message) };
            }

            // As in creation, the returned interface is wrapped in the REST model so that the
            // response has the same shape as a create response.
            result = new ProjectMetadata(metaData);

            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(JsonConvert.SerializeObject(result), System.Text.Encoding.UTF8, "application/json")
            };
        }

        /// <summary>
        /// Gets all components of a project.
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("projects/{id}/components")]
        [SwaggerResponse(HttpStatusCode.OK, "Successful call", typeof(IEnumerable<Device>))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The project is not found.")]
        [SwaggerResponse(HttpStatusCode.Conflict, "Two projects were found with the same id.")]
        public async Task<HttpResponseMessage> GetProjectComponents(Guid id)
        {
            IEnumerable<Device> components;
            try
            {
                // The components arrive already as REST Device models, so no conversion step is
                // needed before serializing.
                components = await _projectService.GetComponents(id);
            }
            catch (ResourceNotFoundException e)
            {
                _logger.Warn($"GetProjectComponents - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent(e.Message) };
            }
            catch (ResourceConflictException e)
            {
                _logger.Warn($"GetProjectComponents - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.Conflict) { Content = new StringContent(e.Message) };
            }


            // PreserveReferencesHandling.Objects gives each serialized object a "$id" and writes
            // any later occurrence of the same instance as {"$ref": id}. Object graphs that are
            // shared or circular can then be serialized, but clients must resolve these
            // references. Indented output makes the payload larger.
            var deviceList = JsonConvert.SerializeObject(components,
                Formatting.Indented,
                new JsonSerializerSettings
                {
                    PreserveReferencesHandling = PreserveReferencesHandling.Objects
                });

            // The pre-serialized string is sent as is; the Content-Type header is set explicitly
            // because StringContent defaults to text/plain.
            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(deviceList, System.Text.Encoding.UTF8, "application/json")
            };
        }

        /// <summary>
        /// This route has no catch blocks, so lookup failures for the project or component
        /// propagate rather than becoming a 404 or 409 here.
        /// </summary>
        [HttpGet, Route("projects/{projectId}/components/{componentId}/setup")]
        public async Task<HttpResponseMessage> GetComponentSetup(Guid projectId, Guid componentId)
        {
            // The component service is given both ids. The returned status object is serialized
            // indented but without reference preservation, unlike the component endpoints.
            var setup = await _componentService.GetComponentStatus(projectId, componentId);

            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(JsonConvert.SerializeObject(setup, Formatting.Indented),
                    System.Text.Encoding.UTF8, "application/json")
            };
        }

        /// <summary>
        /// The body is read as raw text instead of being bound to a model, because the setup
        /// options are taken from arbitrary JSON structure.
        /// </summary>
        [HttpPut, Route("projects/{projectId}/components/{componentId}/setup")]
        public async Task<HttpResponseMessage> UpdateComponentSetup(Guid projectId, Guid componentId)
        {
            // The request content is read as a string once here. Model binding does not run for
            // this action, so nothing else has consumed the stream first.
            var body = await Request.Content.ReadAsStringAsync();
            // JObject.Parse runs immediately and throws on a body that is empty or is not a JSON
            // object, such as a top-level array. The leaf filter is deferred: it keeps tokens with
            // no children, which are the scalar values plus any empty arrays and objects.
            var jsonElements = from v in JObject.Parse(body).Descendants() where !v.Any() select v;
            var optionList =
                from t in jsonElements
                where t is JValue
                select t as JValue
                into v
                select new KeyValuePair<string, string>(v.Path.ToLowerInvariant(), v.Value?.ToString());

            // Query-string parameters are passed along separately from the body options; their
            // meaning is left entirely to the component service.
            var queryPairs = Request.GetQueryNameValuePairs();

            // optionList is still a deferred LINQ query at this point, so the filtering and path
            // lowercasing run only when the service enumerates it. Enumerating it more than once
            // repeats that work.
            var result = await _componentService.UpdateComponentSetup(projectId, componentId, optionList, queryPairs);

            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(JsonConvert.SerializeObject(result, Formatting.Indented),
                    System.Text.Encoding.UTF8, "application/json")
            };
        }

        /// <summary>
        /// Gets a component by a given projectId and the componentId.
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("projects/{projectId}/components/{componentId}")]
        [SwaggerResponse(HttpStatusCode.OK, "Successful call", typeof(Device))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The project or the component is not found.")]
        [SwaggerResponse(HttpStatusCode.Conflict, "Two projects were found with the same id.")]
        public async Task<HttpResponseMessage> GetProjectComponent(Guid projectId, Guid componentId)
        {
            Device component;
            try
            {
                // A missing project or component both surface as ResourceNotFoundException, so the
                // 404 body text is the only way a client can tell which one was missing.
                component = await _projectService.GetComponent(projectId, componentId);
            }
            catch (ResourceNotFoundException e)
            {
                _logger.Warn($"GetProjectComponent - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent(e.Message) };
            }
            catch (ResourceConflictException e)
            {
                _logger.Warn($"GetProjectComponent - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.Conflict) { Content = new StringContent(e.Message) };
            }

            // Uses the same reference-preserving, indented settings as the component list, so a
            // single device serializes the same way whether it is fetched alone or in the list.
            var deviceList = JsonConvert.SerializeObject(component, Formatting.Indented, new JsonSerializerSettings
            {
                PreserveReferencesHandling = PreserveReferencesHandling.Objects
            });

            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(deviceList, System.Text.Encoding.UTF8, "application/json")
            };
        }

        /// <summary>
        /// Adds a device to a project by projectId and orderCode from the device catalogue.
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("projects/{projectId}/components")]
        [SwaggerResponse(HttpStatusCode.OK, "Successful call", typeof(Device))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The project is not found or the component with the given order code is not in the catalog.")]
        [SwaggerResponse(HttpStatusCode.Conflict, "Two projects were found with the same id.")]
        public async Task<HttpResponseMessage> AddProjectComponent(Guid projectId, [FromBody] AddComponentRequest request)
        {
            // The service returns the core data Component, not the REST Device model, so it has to
            // be converted before serialization.
            Zallevia.ToolSuite.Core.Data.Component result;
            try
            {
                // The request carries the catalogue order code. An unknown order code is reported
                // as ResourceNotFoundException, the same type used for a missing project.
                result = await _projectService.AddComponent(projectId, request);
            }
            catch (ResourceNotFoundException e)
            {
                _logger.Warn($"AddProjectComponent - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent(e.Message) };
            }
            catch (ResourceConflictException e)
            {
                _logger.Warn($"AddProjectComponent - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.Conflict) { Content = new StringContent(e.Message) };
            }

            // Conversion happens outside the try, so any exception raised while building the
            // Device is not mapped to a status code here.
            var component = new Device(result);

            // Serialized with reference preservation so the new device's JSON matches what the
            // get-component endpoints return for it.
            var deviceList = JsonConvert.SerializeObject(component, Formatting.Indented, new JsonSerializerSettings
            {
                PreserveReferencesHandling = PreserveReferencesHandling.Objects
            });

            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(deviceList, System.Text.Encoding.UTF8, "application/json")
            };
        }

        /// <summary>
        /// Deletes a project's component by given projectId and componentId.
        /// </summary>
        /// <returns></returns>
        [HttpDelete, Route("projects/{projectId}/components/{componentId}")]
        [SwaggerResponse(HttpStatusCode.OK, "Successful call")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The project or the component is not found.")]
        [SwaggerResponse(HttpStatusCode.Conflict, "Two projects were found with the same id.")]
        public async Task<HttpResponseMessage> DeleteProjectComponent(Guid projectId, Guid componentId)
        {
            try
            {
                // Unlike the other component operations, deletion can also fail with
                // BadRequestException, which is caught below and returned as 400.
                await _projectService.DeleteComponent(projectId, componentId);
            }
            catch (ResourceNotFoundException e)
            {
                _logger.Warn($"DeleteProjectComponent - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent(e.Message) };
            }
            catch (BadRequestException e)
            {
                _logger.Warn($"DeleteProjectComponent - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(e.Message) };
            }
            catch (ResourceConflictException e)
            {
                _logger.Warn($"DeleteProjectComponent - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.Conflict) { Content = new StringContent(e.Message) };
            }

            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK
            };
        }

        /// <summary>
        /// Gets all the engineering data of a ToolSuite component by a given projectId and componentId.
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("projects/{projectId}/components/{componentId}/EngineeringData")]
        public async Task<HttpResponseMessage> GetEngineeringData(Guid projectId, Guid componentId)
        {
            // A fully qualified type from the engineering data contract; the array is serialized
            // directly, without conversion to a REST model.
            Zallevia.EngineeringData.Contract.EngineeringComponent[] engineeringComponents;
            try
            {
                // Only ResourceNotFoundException is caught for this call, so a
                // ResourceConflictException from duplicate project ids would propagate instead of
                // producing 409.
                engineeringComponents = await _projectService.GetEngineeringData(projectId, componentId);

            }
            catch (ResourceNotFoundException e)
            {
                _logger.Warn($"GetEngineeringData - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent(e.Message) };
            }

            // Reference preservation is applied here too, so repeated instances within the
            // engineering component array appear once with "$id" and are then referred to by
            // "$ref".
            var engineeringDataList = JsonConvert.SerializeObject(engineeringComponents,
                Formatting.Indented,
                new JsonSerializerSettings
                {
                    PreserveReferencesHandling = PreserveReferencesHandling.Objects
                });

            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(engineeringDataList, System.Text.Encoding.UTF8, "application/json")
            };
        }

        /// <summary>
        /// Gets a ToolSuite  engineeringData component by a given a projectId and componentId and the engineeringComponentId.
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("projects/{projectId}/components/{componentId}/EngineeringData/component/{engineeringComponentId}")]
        [SwaggerResponse(HttpStatusCode.OK, "Successful call.", typeof(Device))]
        public async Task<HttpResponseMessage> GetEngineeringComponent(Guid projectId, Guid componentId,
            int engineeringComponentId)
        {
            // engineeringComponentId is an int route value rather than a Guid, so a non-numeric
            // segment fails model binding instead of reaching the service. No exception is caught
            // in this action.
            var engineeringComponents =
                await _projectService.GetEngineeringComponent(projectId, componentId, engineeringComponentId);

            // Encoding.GetEncoding("UTF-8") gives the same UTF-8 body encoding as Encoding.UTF8
            // used elsewhere. This response uses default serializer settings, with no reference
            // preservation.
            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(JsonConvert.SerializeObject(engineeringComponents),
                    System.Text.Encoding.GetEncoding("UTF-8"),
                    "application/json")
            };
        }

        /// <summary>
        /// Gets All connections of the given project.
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("projects/{projectId}/connections")]
        [SwaggerResponse(HttpStatusCode.OK, "Successful call", typeof(IEnumerable<Rest.Models.Device.Connection>))]
        [SwaggerResponse(HttpStatusCode.NotFound, "The project is not found.")]
        [SwaggerResponse(HttpStatusCode.Conflict, "Two projects were found with the same id.")]
        public async Task<HttpResponseMessage> GetConnections(Guid projectId)
        {
            IEnumerable<Zallevia.ToolSuite.Core.Data.Connection> connections;
            try
            {
                // Returns core data connections; each one is converted to the REST Connection
                // model below.
                connections = await _projectService.GetConnections(projectId);
            }
            catch (ResourceNotFoundException e)
            {
                _logger.Warn($"GetConnections - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent(e.Message) };
            }
            catch (ResourceConflictException e)
            {
                _logger.Warn($"GetConnections - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.Conflict) { Content = new StringContent(e.Message) };
            }

            // Select is lazy, so the conversion of each connection runs inside SerializeObject
            // below, after the try/catch has ended. Any exception from a Connection constructor
            // therefore escapes unmapped.
            var connectionsList = connections.Select(c => new Rest.Models.Device.Connection(c));

            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(JsonConvert.SerializeObject(connectionsList),
                    System.Text.Encoding.GetEncoding("UTF-8"),
                    "application/json")
            };
        }

        /// <summary>
        /// Creates a connection between two components of a project.
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("projects/{projectId}/connections")]
        [SwaggerResponse(HttpStatusCode.OK, "Successful call", typeof(Rest.Models.Device.Connection))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "The SourceConnectorId or TargetConnectorId was not set in the request, although the source or destination device has multiple connectors. Or the connection could not be established.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The project, the source or destination component is not found.")]
        [SwaggerResponse(HttpStatusCode.Conflict, "Two projects were found with the same id.")]
        public async Task<HttpResponseMessage> CreateConnection(Guid projectId, [FromBody] ConnectionRequest request)
        {
            Zallevia.ToolSuite.Core.Data.Connection connection;
            try
            {
                // Per the response docs, BadRequestException covers an omitted connector id on a
                // device with several connectors and a connection that could not be made. Missing
                // components raise ResourceNotFoundException.
                connection = await _projectService.ConnectComponents(projectId, request);
            }
            catch (ResourceNotFoundException e)
            {
                _logger.Warn($"CreateConnection - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent(e.Message) };
            }
            catch (BadRequestException e)
            {
                _logger.Warn($"CreateConnection - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(e.Message) };
            }
            catch (ResourceConflictException e)
            {
                _logger.Warn($"CreateConnection - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.Conflict) { Content = new StringContent(e.Message) };
            }

            // Converted only on success, so connection is always assigned here.
            var newConnection = new Rest.Models.Device.Connection(connection);

            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent(JsonConvert.SerializeObject(newConnection), System.Text.Encoding.UTF8, "application/json")
            };
        }

        /// <summary>
        /// Removes a connection between two components of a project.
        /// </summary>
        /// <returns></returns>
        [HttpDelete, Route("projects/{projectId}/connections")]
        [SwaggerResponse(HttpStatusCode.OK, "Successful call")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "The SourceConnectorId or TargetConnectorId was not set in the request, although the source or destination device has multiple connectors. Or the connection could not be deleted.")]
        [SwaggerResponse(HttpStatusCode.NotFound, "The project is not found.")]
        [SwaggerResponse(HttpStatusCode.Conflict, "Two projects were found with the same id.")]
        public async Task<HttpResponseMessage> DeleteConnection(Guid projectId, [FromBody] ConnectionRequest request)
        {
            // The connection to remove is described by a JSON body on a DELETE request, so clients
            // must send a body with DELETE. Some HTTP clients and proxies drop bodies on that
            // method.
            try
            {
                // Shares the ConnectionRequest model with creation, so the same connector-id rules
                // apply when identifying the connection to remove.
                await _projectService.DisconnectComponents(projectId, request);
            }
            catch (BadRequestException e)
            {
                _logger.Warn($"DeleteConnection - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(e.Message) };
            }
            catch (ResourceNotFoundException e)
            {
                _logger.Warn($"DeleteConnection - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent(e.Message) };
            }
            catch (ResourceConflictException e)
            {
                _logger.Warn($"DeleteConnection - {e.GetType().Name}: {e.Message}");
                return new HttpResponseMessage(HttpStatusCode.Conflict) { Content = new StringContent(e.Message) };
            }

            // As with the other delete endpoints, success returns 200 with no content rather than
            // the removed connection.
            return new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK
            };
        }
    }
}
