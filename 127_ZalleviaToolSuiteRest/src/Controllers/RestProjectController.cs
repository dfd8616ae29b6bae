/*
 * Serves a versioned Web API over the project and component services: projects, their components,
 * component setup, engineering and connector data, and connections between connectors. Most
 * actions first store the request's authority in an async-local static, then call ProjectService
 * or ComponentService and turn the result into an HttpResponseMessage whose body is JSON written
 * by Newtonsoft. Most of them run through ExecuteWithExceptionHandlingAsync, which maps the
 * service's not-found, conflict and bad-request exceptions to 404, 409 and 400. Other exceptions
 * are rethrown unless the action opts in to 500 replies. The services and logger sit in static
 * fields that the constructor sets, so all instances share them.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Json;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.Rest.Models.Component;
using Zallevia.ToolSuite.Rest.Models.Device;
using Zallevia.ToolSuite.Rest.Models.Products.Response_Example_Value_Classes;
using Zallevia.ToolSuite.Rest.Models.Projects;
using Zallevia.ToolSuite.Rest.Models.Requests;
using Zallevia.ToolSuite.Rest.Services;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;
using Zallevia.ToolSuite.Rest.Utils.ExceptionFilters;
using Zallevia.ToolSuite.Rest.Utils.JsonConverter;
using log4net;
using Microsoft.Web.Http;
using Newtonsoft.Json;
using NSwag.Annotations;
using ComponentConnector = Zallevia.ToolSuite.Rest.Models.Component.ComponentConnector;
using ComponentSetup = Zallevia.ToolSuite.Rest.Models.Component.ComponentSetup;
using ConnectionString = Zallevia.ToolSuite.Rest.Models.Component.ConnectionString;
using Device = Zallevia.ToolSuite.Rest.Models.Device.Device;
using Project = Zallevia.ToolSuite.Rest.Models.Projects.Project;
using JsonSerializerSettings = Newtonsoft.Json.JsonSerializerSettings;

#endregion

namespace Zallevia.ToolSuite.Rest.Controllers
{
    /// <summary>
    /// Every route is prefixed with the API version taken from the path, so a GET on
    /// api/v1.0/projects or api/v2.0/projects reaches GetProjects. Both versions declared here
    /// apply to every action in the class.
    /// </summary>
    [ApiVersion("1.0")]
    [ApiVersion("2.0")]
    [RoutePrefix("api/v{version:apiVersion}")]
    [InternalExceptionFilter]
    [OpenApiTag("Project")]
    public class RestProjectController : ApiController
    {
        #region Fields

        /// <summary>
        /// Static, so it is shared by every controller instance and every request; each run of the
        /// constructor replaces it.
        /// </summary>
        private static ProjectService _projectService;

        /// <summary>
        /// Used only by the two component setup actions; all other component and connection calls
        /// go through _projectService.
        /// </summary>
        private static ComponentService _componentService;

        /// <summary>
        /// Written to by CreateProject and by ExecuteWithExceptionHandlingAsync, which logs each
        /// mapped exception together with the action's name.
        /// </summary>
        private static ILog _logger;

        /// <summary>
        /// Each action stores the authority of its own request here, for example "host:8080". The
        /// value flows with the request's async call chain, so concurrent requests each read their
        /// own authority.
        /// </summary>
        public static string RequestUrlAutority { get => _requestUrlAutority.Value; set => _requestUrlAutority.Value = value; }

        /// <summary>
        /// AsyncLocal keeps one value per async flow. A value set in an action is seen by the
        /// service calls it awaits, while values set inside those calls do not flow back to the
        /// action.
        /// </summary>
        private static readonly System.Threading.AsyncLocal<string> _requestUrlAutority = new System.Threading.AsyncLocal<string>();

        #endregion

        #region Ctors

        /// <summary>
        /// Because the fields are static, a controller built with other services or another logger
        /// changes what every instance uses from then on.
        /// </summary>
        internal RestProjectController(ProjectService projectService, ComponentService componentService, ILog logger)
        {
            _projectService = projectService;
            _componentService = componentService;
            _logger = logger;
        }

        #endregion

        #region Public methods

        /// <summary>
        ///     Returns the metadata of all recently used projects.
        /// </summary>
        /// <returns>The list of metadata of the recently used projects.</returns>
        [HttpGet]
        [Route("projects")]
        [SwaggerResponse(200, typeof(IEnumerable<ProjectMetadata>), Description = "Successful call")]
        public async Task<HttpResponseMessage> GetProjects()
        {
            // The authority is stored before the service call, so code that reads
            // RequestUrlAutority during the call sees this request's host.
            RequestUrlAutority = Request.RequestUri.Authority;
            // This call is awaited directly and does not go through
            // ExecuteWithExceptionHandlingAsync, so any exception the service throws leaves the
            // action without being mapped to a status code here.
            IEnumerable<ProjectMetadata> projects = await _projectService.GetRecentProjectsAsync();

            // The default settings of JsonResponse apply, so null properties of each metadata
            // entry are left out of the JSON.
            return JsonResponse(projects);
        }

        /// <summary>
        ///     Returns the metadata of a project.
        /// </summary>
        /// <param name="id">Unique project ID.</param>
        /// <returns>Metadata object.</returns>
        [HttpGet]
        // needed for NSwag, because of using pathparam otherwise route will differ from function declaration resulting in invalid swagger.json generation
        [Route("projects/{id}")] 
        [SwaggerResponse(200, typeof(ProjectMetadata), Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The job does not exist.")]
        [SwaggerResponse(409, null, Description = "Two projects were found with the same id.")]
        public Task<HttpResponseMessage> GetProject(Guid id)
        {
            // Must run before the helper starts the service call, so the service sees this
            // request's authority.
            RequestUrlAutority = Request.RequestUri.Authority;
            // An unknown id surfaces as ResourceNotFoundException and becomes 404, and a duplicate
            // id surfaces as ResourceConflictException and becomes 409. The 400 listed in the
            // attributes would need a BadRequestException from the service.
            return ExecuteWithExceptionHandlingAsync(() => _projectService.GetProjectMetadataAsync(id), projectData => JsonResponse(projectData));
        }

        /// <summary>
        ///     Delete a project.
        ///     This only removes the project from the recently used list but does not delete the project file.
        /// </summary>
        /// <param name="id">Project metadata</param>
        /// <returns>bool</returns>
        [HttpDelete]
        [Route("projects/{id}")]
        [SwaggerResponse(200, null, Description = "Successful call")]
        [SwaggerResponse(404, typeof(DeleteProjectExampleValue), Description = "The project was not found.")]
        [SwaggerResponse(409, null, Description = "Two projects were found with the same id.")]
        public Task<HttpResponseMessage> DeleteProject(Guid id)
        {
            // The helper needs a result type T, but DeleteProjectAsync yields no value, so the
            // lambda awaits it and returns true as a placeholder that the success handler ignores.
            RequestUrlAutority = Request.RequestUri.Authority;
            // On success the reply is 200 with no content. Only the entry in the recently used
            // list is removed, as the summary says.
            return ExecuteWithExceptionHandlingAsync(async () =>
            {
                await _projectService.DeleteProjectAsync(id);
                return true;
            }
            , _ => new HttpResponseMessage { StatusCode = HttpStatusCode.OK });
        }

        /// <summary>
        ///     Creates a new project file.
        ///     The id field of the project must be empty.
        ///     The location field is required and specifies where the project should be saved.
        ///     Returns JSON containing the Id of the newly created project.
        /// </summary>
        /// <param name="project"></param>
        /// <returns>The location of the new project.</returns>
        [HttpPost]
        [Route("projects")]
        [SwaggerResponse(200, typeof(ProjectMetadata), Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The id field is set, or a project already exists at the given location.")]
        public Task<HttpResponseMessage> CreateProject([FromBody] Project project)
        {
            // The posted project goes to the service unchanged; any check on its id or location
            // happens in CreateProject, and a failed check returns 400 only if it is thrown as
            // BadRequestException.
            RequestUrlAutority = Request.RequestUri.Authority;
            return ExecuteWithExceptionHandlingAsync(() => _projectService.CreateProject(project), newProjectMetadata =>
                                                                                                  {
                                                                                                      // The service result is copied into a
                                                                                                      // ProjectMetadata before the Id is logged and
                                                                                                      // serialized, so the reply has the shape of
                                                                                                      // ProjectMetadata whatever type the service
                                                                                                      // returned.
                                                                                                      ProjectMetadata newProject = new ProjectMetadata(newProjectMetadata);
                                                                                                      // Logging happens inside the success handler, so a
                                                                                                      // project is logged only after the service call has
                                                                                                      // completed without an exception.
                                                                                                      _logger.Info($"New Project with Id {newProject.Id}  created");
                                                                                                      return JsonResponse(newProject);
                                                                                                  });
        }

        /// <summary>
        ///     Save a project.
        ///     Settings the project modified flag to true will trigger a save 
        ///     Returns JSON containing the Id of the saved project.
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns>The Id and location of the saved project.</returns>
        [HttpPost]
        [Route("saveproject")]
        [SwaggerResponse(200, typeof(ProjectWithDefaultFolderSafePath), Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The id field is set, or a project already exists at the given location.")]
        public async Task<HttpResponseMessage> SaveProject(Guid projectId)
        {
            // Neither the authority is stored nor the helper used here, so a service exception is
            // not turned into 400, 404 or 409 by this action. The result is serialized by its
            // runtime type with null properties omitted.
            IProjectMetadata newProject = await _projectService.SaveProjectAsync(projectId);
            return JsonResponse(newProject);
        }
        /// <summary>
        ///     Updates a project.
        ///     The location of a project cannot be changed.
        /// </summary>
        /// <param name="project"></param>
        /// <returns>The location of the updated project.</returns>
        [HttpPut]
        [Route("projects")]
        [SwaggerResponse(200, typeof(ProjectMetadata), Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The id field is unset or the location field is not empty.")]
        [SwaggerResponse(404, null, Description = "The project was not found.")]
        public Task<HttpResponseMessage> UpdateProject([FromBody] Project project)
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // Any non-null location is rejected, including an empty string, so a client must omit
            // the field or send null to update a project.
            if (project.Location != null)
            {
                // This check runs before ExecuteWithExceptionHandlingAsync, so the exception is
                // not caught by the helper's BadRequest branch; it leaves the action directly, and
                // what status the client gets depends on the class-level exception filter.
                throw new BadRequestException("The location of the project cannot be changed.");
            }
            
            // As in CreateProject, the service result is wrapped in a new ProjectMetadata before
            // it is serialized.
            return ExecuteWithExceptionHandlingAsync(() => _projectService.UpdateProject(project), data =>
                                                                                                   {
                                                                                                       ProjectMetadata updatedProject = new ProjectMetadata(data);
                                                                                                       return JsonResponse(updatedProject);
                                                                                                   });
        }

        /// <summary>
        ///     Returns the components of a project.
        /// </summary>
        /// <param name="id">Unique project ID.</param>
        /// <returns>A list of all components in a project.</returns>
        [HttpGet]
        [Route("projects/{id}/components")]
        [SwaggerResponse(200, typeof(IEnumerable<Device>), Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The project was not found.")]
        [SwaggerResponse(409, null, Description = "Two projects were found with the same id.")]
        public Task<HttpResponseMessage> GetProjectComponents(Guid id)
        {
            // Each device's component is exported to a ComponentData, stripped of catalog icon
            // markup and collected into one list that is serialized in a single reply.
            RequestUrlAutority = Request.RequestUri.Authority;
            return ExecuteWithExceptionHandlingAsync(() => _projectService.GetComponents(id),
                                                     components =>
                                                     {
                                                         // The full name is needed because, inside the
                                                         // Zallevia namespace, the plain name ComponentData
                                                         // binds to the Zallevia.ComponentData namespace
                                                         // before the using directive is considered.
                                                         List<Zallevia.ComponentData.Contract.ComponentData> data = new List<Zallevia.ComponentData.Contract.ComponentData>();
                                                         foreach (Device r in components)
                                                         {
                                                             // ExportData is called per device, so a project with
                                                             // three devices yields a list of three ComponentData
                                                             // objects in the order the service returned the
                                                             // devices.
                                                             Zallevia.ComponentData.Contract.ComponentData component = r.Component.ExportData();
                                                             // Only the exported data is changed here. Every
                                                             // entry in the engineering product catalog loses its
                                                             // icon markup, and because nulls are ignored the
                                                             // field then disappears from the JSON.
                                                             for (int i = 0; i < component.EngineeringProductCatalog.Count; i++)
                                                             {
                                                                 component.EngineeringProductCatalog[i].IconMarkup = null;
                                                             }

                                                             data.Add(component);
                                                         }
                                                         // PreserveReferencesHandling.Objects writes an id
                                                         // for each object and a reference for later repeats,
                                                         // so an object shared by two components is written
                                                         // once and referenced the second time.
                                                         // ReferenceLoopHandling.Ignore drops
                                                         // back-references, and RestContractResolver decides
                                                         // which members are written.
                                                         return new HttpResponseMessage
                                                         {
                                                             StatusCode = HttpStatusCode.OK,
                                                             Content = new StringContent(JsonConvert.SerializeObject(data,
                                                                                                                     Formatting.Indented,
                                                                                                                     new JsonSerializerSettings()
                                                                                                                     {
                                                                                                                         PreserveReferencesHandling = PreserveReferencesHandling.Objects,
                                                                                                                         ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                                                                                                                         NullValueHandling = NullValueHandling.Ignore,
                                                                                                                         ContractResolver = new RestContractResolver()
                                                                                                                     }), Encoding.UTF8, "application/json")
                                                         };
                                                     });
        }

        /// <summary>
        ///     Get component Setup.
        /// </summary>
        /// <param name="projectId">Project id.</param>
        /// <param name="componentId">Component id.</param>
        /// <returns>Returns effective ip settings, connection string, unlock code.</returns>
        [HttpGet]
        [Route("projects/{projectId}/components/{componentId}/setup")]
        [SwaggerResponse(200, typeof(Device), Description = "Successful call")]
        [SwaggerResponse(404, typeof(GetComponentExampleValue), Description = "The project or the component was not found.")]
        [SwaggerResponse(409, null, Description = "Two projects were found with the same id.")]
        public Task<HttpResponseMessage> GetComponentSetup(Guid projectId, Guid componentId)
        {
            // Both setup actions go to ComponentService, unlike the other component actions, which
            // use ProjectService.
            RequestUrlAutority = Request.RequestUri.Authority;
            // The returned status is serialized indented, with null members left out, so fields
            // the service did not fill in do not appear in the reply.
            return ExecuteWithExceptionHandlingAsync(() => _componentService.GetComponentStatus(projectId, componentId),
                                                     status => JsonResponse(status, new JsonSerializerSettings
                                                     {
                                                         NullValueHandling = NullValueHandling.Ignore,
                                                         Formatting = Formatting.Indented
                                                     }));
        }

        /// <summary>
        ///     Update the component setup 
        /// </summary>
        /// <param name="projectId">Project id.</param>
        /// <param name="componentId">Component id.</param>
        /// <param name="connectionString">ConnectionString Object</param>
        /// <returns>Returns the updated setup settings.</returns>
        [HttpPut]
        [Route("projects/{projectId}/components/{componentId}/setup")]
        [SwaggerResponse(200, typeof(Device), Description = "Successful call")]
        [SwaggerResponse(404, typeof(GetComponentExampleValue), Description = "The project or the component was not found.")]
        [SwaggerResponse(409, null, Description = "Two projects were found with the same id.")]
        public Task<HttpResponseMessage> UpdateComponentSetup(Guid projectId, Guid componentId, [FromBody] ConnectionString connectionString)
        {
            // The body is bound to ConnectionString and passed unchanged with both ids to the
            // service, which returns the resulting setup.
            RequestUrlAutority = Request.RequestUri.Authority;
            // The reply shows the setup as the service returns it after the update, not the
            // request body, with null members omitted.
            return ExecuteWithExceptionHandlingAsync(() => _componentService.UpdateConnectionstring(projectId, componentId, connectionString),
                                                     componentSetup => JsonResponse(componentSetup, new JsonSerializerSettings
                                                     {
                                                         NullValueHandling = NullValueHandling.Ignore,
                                                         Formatting = Formatting.Indented
                                                     }));
        }

        /// <summary>
        ///     Returns a component by its ID.
        /// </summary>
        /// <param name="projectId">Project ID.</param>
        /// <param name="componentId">Component ID.</param>
        /// <returns>Component with the details of the component.</returns>
        [HttpGet]
        [Route("projects/{projectId}/components/{componentId}")]
        [SwaggerResponse(200, typeof(Device), Description = "Successful call")]
        [SwaggerResponse(404, typeof(GetComponentExampleValue), Description = "The project or the component was not found.")]
        [SwaggerResponse(409, null, Description = "Two projects were found with the same id.")]
        public Task<HttpResponseMessage> GetProjectComponent(Guid projectId, Guid componentId)
        {
            // Unlike GetProjectComponents, the Device object is serialized directly instead of its
            // exported ComponentData, with reference tracking so shared objects inside it are
            // written once.
            RequestUrlAutority = Request.RequestUri.Authority;
            // If either id is unknown, the service's ResourceNotFoundException becomes a 404 whose
            // body is the exception message.
            return ExecuteWithExceptionHandlingAsync(() => _projectService.GetComponent(projectId, componentId),
                                                     component => new HttpResponseMessage
                                                     {
                                                         StatusCode = HttpStatusCode.OK,
                                                         Content = new StringContent(JsonConvert.SerializeObject(component,
                                                                                                                 Formatting.Indented,
                                                                                                                 new JsonSerializerSettings
                                                                                                                 {
                                                                                                                     PreserveReferencesHandling = PreserveReferencesHandling.Objects,
                                                                                                                     ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                                                                                                                     NullValueHandling = NullValueHandling.Ignore,
                                                                                                                 }), Encoding.UTF8, "application/json")
                                                     }
                                                    );
        }

        /// <summary>
        ///     Adds a component to a project.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="request"></param>
        /// <returns>A component.</returns>
        [HttpPost]
        [Route("projects/{projectId}/components")]
        [SwaggerResponse(200, typeof(Device), Description = "Successful call")]
        [SwaggerResponse(404, typeof(DeleteProjectExampleValue), Description = "The project was not found.")]
        [SwaggerResponse(409, null, Description = "Two projects were found with the same id.")]
        public Task<HttpResponseMessage> AddProjectComponent(Guid projectId, [FromBody] AddComponentRequest request)
        {
            // The authority is stored first, so the service call for the new component sees this
            // request's host.
            RequestUrlAutority = Request.RequestUri.Authority;
            // The order code is upper-cased before the service sees it, so "abc-12" is looked up
            // as "ABC-12". Null or empty codes are left as they are.
            if (!string.IsNullOrEmpty(request.OrderCode))
            {
                request.OrderCode = request.OrderCode.ToUpper();
            }

            // The new component is returned as its exported data, serialized with
            // ComponentDataJsonSettings.Default rather than the ad hoc settings of the other
            // component actions.
            return ExecuteWithExceptionHandlingAsync(() => _projectService.AddComponent(projectId, request),
                                                     component => new HttpResponseMessage
                                                     {
                                                         StatusCode = HttpStatusCode.OK,
                                                         Content = new StringContent(JsonConvert.SerializeObject(component.ExportData(),
                                                                                                                 ComponentDataJsonSettings.Default), Encoding.UTF8, "application/json")
                                                     }
                                                    );
           
        }

        /// <summary>
        ///     Adds any number of components to a project.
        ///     All components will be on top of each other and must be rearranged
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="request"></param>
        /// <returns>A component.</returns>
        [HttpPost]
        [Route("projects/{projectId}/MultibleComponents")]
        [SwaggerResponse(200, typeof(Device), Description = "Successful call")]
        [SwaggerResponse(404, typeof(DeleteProjectExampleValue), Description = "The project was not found.")]
        [SwaggerResponse(409, null, Description = "Two projects were found with the same id.")]
        public Task<HttpResponseMessage> AddProjectComponents(Guid projectId, [FromBody] AddComponentsRequest request)
        {
            // Count is checked before anything else, so a request asking for 0 or -1 components
            // returns 400 with a plain text message and never reaches the service or stores the
            // authority.
            if (request.Count <= 0)
            {
                // The method is not async, so the early reply has to be wrapped in a completed
                // task to match the return type.
                return Task.FromResult(new HttpResponseMessage { StatusCode = HttpStatusCode.BadRequest, Content = new StringContent("Count must be greater than zero.") } );
            }
            // Set only after the count check passes, so a rejected request leaves the async-local
            // value untouched.
            RequestUrlAutority = Request.RequestUri.Authority;
            // Same upper-casing as AddProjectComponent, applied once to the shared order code for
            // all the components created.
            if (!string.IsNullOrEmpty(request.OrderCode))
            {
                request.OrderCode = request.OrderCode.ToUpper();
            }

            // The service creates the requested number of components in one call; the success
            // handler turns all of them into one JSON array.
            return ExecuteWithExceptionHandlingAsync(() => _projectService.AddComponents(projectId, request), components =>
                                                                                                              {
                                                                                                                  // Select is lazy, so ExportData runs for each
                                                                                                                  // component while SerializeObject walks the
                                                                                                                  // sequence. That is inside the helper's try block,
                                                                                                                  // so an export failure is handled like a service
                                                                                                                  // failure.
                                                                                                                  string json = JsonConvert.SerializeObject(components.Select(c => c.ExportData()),
                                                                                                                                                            ComponentDataJsonSettings.Default);
                                                                                                                  return new HttpResponseMessage
                                                                                                                  {
                                                                                                                      StatusCode = HttpStatusCode.OK,
                                                                                                                      Content = new StringContent(json, Encoding.UTF8, "application/json")
                                                                                                                  };
                                                                                                              });
        }

        /// <summary>
        ///     Delete a component.
        /// </summary>
        /// <param name="projectId">Project id.</param>
        /// <param name="componentId">Component id.</param>
        /// <returns>Deletes a component.</returns>
        [HttpDelete]
        [Route("projects/{projectId}/components/{componentId}")]
        [SwaggerResponse(200, null, Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "Two projects were found with the same id.")]
        [SwaggerResponse(404, typeof(DeleteProjectExampleValue), Description = "The project or the component was not found.")]
        [SwaggerResponse(409, null, Description = "Two projects were found with the same id.")]
        public Task<HttpResponseMessage> DeleteProjectComponent(Guid projectId, Guid componentId)
        {
            // The authority is stored before the delete runs, as in the other actions.
            RequestUrlAutority = Request.RequestUri.Authority;
            // As in DeleteProject, the awaited call yields no value, so true is returned only to
            // give the helper a result type.
            return ExecuteWithExceptionHandlingAsync(async () =>
            {
                // A missing project or component comes back as ResourceNotFoundException and
                // therefore as 404; the reply text below is sent only after the deletion
                // completed.
                await _projectService.DeleteComponent(projectId, componentId);
                return true;
            }
            , _ => new HttpResponseMessage
            {
                StatusCode = HttpStatusCode.OK,
                Content = new StringContent($"Component with Id: {componentId} successfull removed from Project wit Id: {projectId}")

            }
            );
        }

        /// <summary>
        /// Gets Engineering Data
        /// </summary>
        /// <param name="projectId">Project id</param>
        /// <param name="componentId">Component id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("projects/{projectId}/components/{componentId}/EngineeringData")]
        [SwaggerResponse(200, typeof(IEnumerable<EngineeringComponentData[]>), Description = "Successful call")]
        public Task<HttpResponseMessage> GetEngineeringData(Guid projectId, Guid componentId)
        {
            // The authority is stored before the service call, as in the other actions.
            RequestUrlAutority = Request.RequestUri.Authority;
            // handleAll is set, so beyond the 404, 409 and 400 mappings any other exception from
            // the service or from the success handler becomes a 500 reply carrying the exception
            // message.
            return ExecuteWithExceptionHandlingAsync(() => _projectService.GetEngineeringData(projectId, componentId),
                                                     results =>
                                                     {
                                                         // Icon markup is cleared on each entry and on its
                                                         // product so that large markup is left out of the
                                                         // reply. Product must be non-null here, otherwise a
                                                         // NullReferenceException is raised, which handleAll
                                                         // turns into a 500.
                                                         foreach (EngineeringComponentData r in results)
                                                         {
                                                             r.IconMarkup = null;
                                                             r.Product.IconMarkup = null;
                                                         }

                                                         // Serialized indented, with reference tracking and
                                                         // nulls omitted, so the icon markup cleared above
                                                         // does not appear at all.
                                                         return new HttpResponseMessage
                                                         {
                                                             StatusCode = HttpStatusCode.OK,
                                                             Content = new StringContent(JsonConvert.SerializeObject(results,
                                                                                                                     Formatting.Indented,
                                                                                                                     new JsonSerializerSettings
                                                                                                                     {
                                                                                                                         PreserveReferencesHandling = PreserveReferencesHandling.Objects,
                                                                                                                         NullValueHandling = NullValueHandling.Ignore,
                                                                                                                         ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                                                                                                                     }), Encoding.UTF8, "application/json")
                                                         };
                                                     }, handleAll: true);
        }

        /// <summary>
        /// Gets Connector Data
        /// </summary>
        /// <param name="projectId">Project id</param>
        /// <param name="componentId">Component id</param>
        /// <returns></returns>
        [HttpGet]
        [Route("projects/{projectId}/components/{componentId}/ConnectorData")]
        [SwaggerResponse(200, typeof(IEnumerable<ConnectorData[]>), Description = "Successful call")]
        public Task<HttpResponseMessage> GetConnectorData(Guid projectId, Guid componentId)
        {
            // The authority is stored before either service call, as in the other actions.
            RequestUrlAutority = Request.RequestUri.Authority;
            // Two service calls run one after the other, connectors first and then the device. The
            // first ResourceNotFoundException from either call ends the request with 404, so the
            // device is not fetched if the connectors lookup fails.
            return ExecuteWithExceptionHandlingAsync(async () =>
                                                     {
                                                         // The connectors are awaited first, so they are
                                                         // already read when the device lookup runs.
                                                         IEnumerable<ComponentConnector> results = await _projectService.GetConnectors(projectId, componentId);
                                                         Device device = await _projectService.GetComponent(projectId, componentId);
                                                         // A tuple carries both results through the helper's
                                                         // single type parameter T to the success handler.
                                                         return (results, device);
                                                     },
                                                     tuple =>
                                                     {
                                                         (IEnumerable<ComponentConnector> iEnumerable, Device device) = tuple;

                                                         // The body is the device name, a newline, then the
                                                         // indented JSON array of connectors. It is labelled
                                                         // application/json, but a client must skip the first
                                                         // line before parsing the rest as JSON.
                                                         return new HttpResponseMessage
                                                         {
                                                             StatusCode = HttpStatusCode.OK,
                                                             Content = new StringContent(device.Name + Environment.NewLine +
                                                                                         JsonConvert.SerializeObject(iEnumerable,
                                                                                                                     Formatting.Indented,
                                                                                                                     new JsonSerializerSettings
                                                                                                                     {
                                                                                                                         PreserveReferencesHandling = PreserveReferencesHandling.Objects,
                                                                                                                         NullValueHandling = NullValueHandling.Ignore,
                                                                                                                         ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                                                                                                                     }), Encoding.UTF8, "application/json")
                                                         };
                                                     }, handleAll: true);
        }

        /// <summary>
        ///     Get connections of a project.
        /// </summary>
        /// <param name="projectId">Project id.</param>
        /// <returns>A list of connections.</returns>
        [HttpGet]
        [Route("projects/{projectId}/connections")]
        [SwaggerResponse(200, typeof(IEnumerable<Zallevia.ComponentData.Connection>), Description = "Successful call")]
        [SwaggerResponse(404, null, Description = "The project was not found.")]
        [SwaggerResponse(409, null, Description = "Two projects were found with the same id.")]
        public Task<HttpResponseMessage> GetConnections(Guid projectId)
        {
            // The authority is stored before the service call, as in the other actions.
            RequestUrlAutority = Request.RequestUri.Authority;
            // Only project-level lookups apply here, so the expected failures are an unknown id
            // (404) or duplicate ids (409).
            return ExecuteWithExceptionHandlingAsync(() => _projectService.GetConnections(projectId),
                                                     connections =>
                                                     {
                                                         // Giving the range variable a type makes the query
                                                         // cast each exported item to SuiteConnectionData.
                                                         // The query is lazy, so the cast runs during
                                                         // serialization inside the helper's try block. An
                                                         // item of another type throws InvalidCastException,
                                                         // which is rethrown because handleAll is false.
                                                         IEnumerable<ConnectionData> data = from SuiteConnectionData suiteData in connections.Select(c => c.ExportData()) select suiteData;

                                                         // The shared component data settings are used so
                                                         // that connections serialize the same way as
                                                         // components exported by the add actions.
                                                         return JsonResponse(data, ComponentDataJsonSettings.Default);
                                                     });
        }

        /// <summary>
        ///     Creates a new connection of two connectors.
        /// </summary>
        /// <param name="projectId">Project id.</param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("projects/{projectId}/connections")]
        [SwaggerResponse(200, typeof(Zallevia.ComponentData.Connection), Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The SourceConnectorId or TargetConnectorId was not set in the request, although the source or destination device has multiple connectors. Or the connection could not be established.")]
        [SwaggerResponse(404, null, Description = "The project, the source or destination component is not found.")]
        [SwaggerResponse(409, null, Description = "Two projects were found with the same id.")]
        public Task<HttpResponseMessage> CreateConnection(Guid projectId, [FromBody] ConnectionRequest request)
        {
            // The authority is stored before the service call, as in the other actions.
            RequestUrlAutority = Request.RequestUri.Authority;
            // Whether source and target connector ids are required is decided by the service; a
            // missing id is reported as 400 only if it is thrown as BadRequestException.
            return ExecuteWithExceptionHandlingAsync(() => _projectService.ConnectComponents(projectId, request),
                                                     connection =>
                                                     {
                                                         // The reply is built from a fresh Connection made
                                                         // from the returned source and target connectors and
                                                         // then exported, so it shows just those two
                                                         // connectors in ConnectionData form.
                                                         ConnectionData data = new Zallevia.ComponentData.Connection(connection.SourceConnector, connection.TargetConnector).ExportData();

                                                         return JsonResponse(data, ComponentDataJsonSettings.Default);
                                                     });
        }

        /// <summary>
        ///     Creates a new connection of two connectors.
        /// </summary>
        /// <param name="projectId">Project id.</param>
        /// <param name="devicesByName"></param>
        /// <returns></returns>
        [HttpPost]
        [ApiVersion("2.0")]
        [Route("projects/{projectId}/connectDevice")]
        [SwaggerResponse(200, typeof(Zallevia.ComponentData.Connection), Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The SourceConnectorId or TargetConnectorId was not set in the request, although the source or destination device has multiple connectors. Or the connection could not be established.")]
        [SwaggerResponse(404, null, Description = "The project, the source or destination component is not found.")]
        [SwaggerResponse(409, null, Description = "Two projects were found with the same id.")]
        public Task<HttpResponseMessage> CreateConnectionByDeviceName(Guid projectId, [FromBody] ConnectionDevices devicesByName)
        {
            // The authority is stored before the service call, as in the other actions.
            RequestUrlAutority = Request.RequestUri.Authority;
            // Devices are matched by name in the service. Whatever it returns is serialized with
            // the default settings of JsonResponse, nulls omitted, not with the component data
            // settings.
            return ExecuteWithExceptionHandlingAsync(() => _projectService.ConnectComponentsByName(projectId, devicesByName),
                                                     connectedDevices => JsonResponse(connectedDevices));
        }

        /// <summary>
        ///     Delete a connection of two connectors.
        /// </summary>
        /// <param name="projectId">Project id.</param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpDelete]
        [Route("projects/{projectId}/connections")]
        [SwaggerResponse(200, null, Description = "Successful call")]
        [SwaggerResponse(400, null, Description = "The SourceConnectorId or TargetConnectorId was not set in the request, although the source or destination device has multiple connectors. Or the connection could not be deleted.")]
        [SwaggerResponse(404, null, Description = "The project was not found.")]
        [SwaggerResponse(409, null, Description = "Two projects were found with the same id.")]
        public Task<HttpResponseMessage> DeleteConnection(Guid projectId, [FromBody] ConnectionRequest request)
        {
            // The authority is stored before the service call, as in the other actions.
            RequestUrlAutority = Request.RequestUri.Authority;
            // The body is bound to the same ConnectionRequest type as CreateConnection, so a
            // client names the connection to remove the same way it named it when creating it.
            return ExecuteWithExceptionHandlingAsync(async () =>
                                                     {
                                                         // Only completion matters here; true is a
                                                         // placeholder result, and success returns 200 with
                                                         // no content.
                                                         await _projectService.DisconnectComponents(projectId, request);

                                                         return true;
                                                     }, _ => new HttpResponseMessage
                                                          {
                                                              StatusCode = HttpStatusCode.OK
                                                          });
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Shared writer for JSON replies. It serializes the object into a UTF-8 string body with
        /// media type application/json and the given status, which defaults to 200.
        /// </summary>
        private HttpResponseMessage JsonResponse(object obj, JsonSerializerSettings settings = null, HttpStatusCode statusCode = HttpStatusCode.OK)
        {
            // A caller's settings replace the default entirely rather than being merged. That is
            // why GetComponentSetup sets NullValueHandling.Ignore again next to
            // Formatting.Indented.
            settings ??= new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore };
            return new HttpResponseMessage
                   {
                       StatusCode = statusCode,
                       Content = new StringContent(JsonConvert.SerializeObject(obj, settings), Encoding.UTF8, "application/json")
                   };
        }

        /// <summary>
        /// Runs the service call and the success handler, and turns expected exception types into
        /// replies. The CallerMemberName argument fills methodName with the calling action's name,
        /// for example "GetProject", so every log line names the endpoint. T is whatever the
        /// service call yields, such as a tuple or a placeholder bool.
        /// </summary>
        private async Task<HttpResponseMessage> ExecuteWithExceptionHandlingAsync<T>(Func<Task<T>> asyncFunc, Func<T, HttpResponseMessage> onSuccess, bool handleAll = false, [System.Runtime.CompilerServices.CallerMemberName] string methodName = "unknown")
        {
            // The success handler is called inside this try as well, so exceptions thrown while
            // shaping or serializing the result, for example by lazy queries, are mapped like
            // service exceptions.
            try
            {
                // The awaited call runs on the caller's async flow, so it reads the
                // RequestUrlAutority value the action set just before.
                T result = await asyncFunc();
                return onSuccess(result);
            }
            catch (ResourceNotFoundException ex)
            {
                // Mapped failures are logged as warnings with the exception type and message but
                // without the stack trace.
                _logger.Warn($"{methodName} - {ex.GetType().Name}: { ex.Message}");
                // The exception message is the plain text body of the 404 reply, so the service's
                // wording reaches the client unchanged.
                return new HttpResponseMessage { StatusCode = HttpStatusCode.NotFound, Content = new StringContent(ex.Message) };
            }
            catch (ResourceConflictException ex)
            {
                _logger.Warn($"{methodName} - {ex.GetType().Name}: { ex.Message}");
                // ResourceConflictException becomes 409, the status the actions document for two
                // projects sharing one id.
                return new HttpResponseMessage { StatusCode = HttpStatusCode.Conflict, Content = new StringContent(ex.Message) };
            }
            catch (BadRequestException ex)
            {
                _logger.Warn($"{methodName} - {ex.GetType().Name}: { ex.Message}");
                // BadRequestException becomes 400, again with the exception message as the body.
                return new HttpResponseMessage { StatusCode = HttpStatusCode.BadRequest, Content = new StringContent(ex.Message) };
            }
            catch (Exception ex)
            {
                // Only actions that pass handleAll true get a 500 reply here; for all others the
                // exception is rethrown and leaves the action.
                if (!handleAll)
                {
                    // A bare throw rethrows the caught exception with its original stack trace, so
                    // whatever handles it above this action sees where it came from.
                    throw;
                }
                // With handleAll, every unexpected exception is reported as 500 Internal Server
                // Error, so callers of the engineering and connector data endpoints can tell a
                // missing component from an internal failure by status code.
                _logger.Error($"{methodName} - {ex.GetType().Name}: { ex.Message}", ex);
                // Like the mapped cases, the body is the exception's message as plain text, only
                // with status 500 and after an error log that includes the full exception.
                return new HttpResponseMessage { StatusCode = HttpStatusCode.InternalServerError, Content = new StringContent(ex.Message) };
            }
        }

        #endregion
    }
}
