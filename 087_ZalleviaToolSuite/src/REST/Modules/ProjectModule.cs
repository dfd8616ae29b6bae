/*
 * Serves the program's recent projects and their components over HTTP under /projects, with every
 * route registered in the constructor. Most handlers follow one path: fetch the recent-project
 * descriptors from the project controller, resolve them to metadata through GetProjectList, wrap
 * them in a ProjectListWrapper whose entries carry URLs built from BaseUrl, and match the route's
 * {project} segment against those URLs. Handlers that need a project's contents or change it load
 * it into the controller as the current project, then act through the component manager or the
 * current project. They save if they changed something and close the project again, all while
 * holding the static ProjectLock. Component listings are captured while the project is loaded,
 * because the component manager is read only between load and close.
 */
using Nancy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ProjectModel.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.REST.Wrappers;

namespace Zallevia.ToolSuite.REST.Modules
{
    /// <summary>
    /// Nancy module whose routes are all relative to Url, which is passed to the base constructor.
    /// </summary>
    public class ProjectModule : NancyModule
    {
        /// <summary>
        /// Route prefix, and also the middle part of every project URL, which is built as BaseUrl +
        /// Url + "/" + project segment.
        /// </summary>
        private const string Url = "/projects";

        /// <summary>
        /// The handlers reach the project controller, component manager and tool manager only
        /// through this object.
        /// </summary>
        private readonly SystemInstances _systemInstances;

        // The controller holds a single current project, so handlers that load or change it run one at a time.
        private static readonly SemaphoreSlim ProjectLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Only registers the routes; nothing touches the project controller until a request
        /// arrives and a handler runs.
        /// </summary>
        public ProjectModule(SystemInstances systemInstances) : base(Url)
        {
            _systemInstances = systemInstances;

            // get all projects
            Get["{EB047825-C4A1-427F-A3C5-2CF7D817F978}", string.Empty, true] = async (x, ct) =>
            {
                // GetProjectList stops at the first descriptor whose directory is missing, so the
                // listing holds the projects gathered before that point.
                IEnumerable<ProjectDescriptor> projects = await _systemInstances.ProjectController.GetRecentProjectsAsync();
                List<IProjectMetadata> projectMetaList = GetProjectList(projects).Result;

                string baseUrl = BaseUrl + Url + "/";
                return new ProjectListWrapper(projectMetaList, baseUrl);
            };

            // create a new project
            Post["{6F2DD3F7-1C52-462D-8F22-43A52158E528}", string.Empty, true] = async (x, ct) =>
            {
                // The name becomes both the folder name and the file name, so an empty name, or
                // one containing any character the file system forbids in a file name, is rejected
                // before anything is created.
                string name = Request.Form.name;
                if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    return Negotiate.WithStatusCode(HttpStatusCode.BadRequest).WithModel("Parameter invalid!");

                // Held from creation through saving and closing, so no other handler can load a
                // different current project in between.
                await ProjectLock.WaitAsync();
                try
                {
                    // CreateNewProject gives the controller a new CurrentProject, and the next
                    // lines fill in its name and description from the form.
                    _systemInstances.ProjectController.CreateNewProject();
                    _systemInstances.ProjectController.CurrentProject.Name = Request.Form.name;
                    _systemInstances.ProjectController.CurrentProject.Description = Request.Form.description;

                    // The layout is Documents\WelmeTor Projects\<name>\<name>.fsp; a name "Line1"
                    // gives ...\WelmeTor Projects\Line1\Line1.fsp.
                    string projectFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"WelmeTor Projects", _systemInstances.ProjectController.CurrentProject.Name, _systemInstances.ProjectController.CurrentProject.Name + ".fsp");
                    // An existing file at that path means the name is taken. The 409 is returned
                    // before saving, so the existing file is left as it is, and the finally block
                    // still releases the lock.
                    if (File.Exists(projectFile))
                        return Negotiate.WithStatusCode(HttpStatusCode.Conflict).WithModel("There is a conflict with an existing resource!");

                    // Writes the project to the computed path and then closes it, so the
                    // controller has no project open when the lock is released.
                    await _systemInstances.ProjectController.CurrentProject.SaveAsAsync(new Uri(projectFile));
                    _systemInstances.ProjectController.CloseCurrentProject();

                    return HttpStatusCode.OK;
                }
                finally
                {
                    ProjectLock.Release();
                }
            };

            // delete a project
            Delete["{0DB1CFBF-9673-4025-A95A-0578D059745B}", "{project}/", true] = async (x, ct) =>
            {
                // The lookup below is repeated in every per-project handler: the {project} segment
                // must make up the tail of exactly one wrapper URL.
                IEnumerable < ProjectDescriptor > projects = await _systemInstances.ProjectController.GetRecentProjectsAsync();
                List<IProjectMetadata> projectMetaList = GetProjectList(projects).Result;

                string baseUrl = BaseUrl + Url + "/";
                var wrapper = new ProjectListWrapper(projectMetaList, baseUrl);
                // This is exact string equality on the whole URL. It matches because the wrapper
                // URLs and this candidate are both built from the same BaseUrl, including the
                // scheme, host and port.
                var project = wrapper.Projects.FirstOrDefault(p => p.Url.Equals($"{baseUrl}{x.project}"));

                // check if path parameter exists
                if (project != null)
                {
                    // Deletion uses the Uri from the project's metadata, not the URL segment.
                    await _systemInstances.ProjectController.DeleteProjectAsync(project.Uri);
                    
                    return HttpStatusCode.OK;
                }

                // Returned when no wrapper URL matched the segment.
                return Negotiate.WithStatusCode(HttpStatusCode.NotFound).WithModel("Parameter invalid!");
            };


            // get specific project
            Get["{9D4100C4-8B54-4C7D-AA83-79440220C1C4}", "{project}/", true] = async (x, ct) =>
            {
                IEnumerable<ProjectDescriptor> projects = await _systemInstances.ProjectController.GetRecentProjectsAsync();
                List<IProjectMetadata> projectMetaList = GetProjectList(projects).Result;

                string baseUrl = BaseUrl + Url + "/";
                var wrapper = new ProjectListWrapper(projectMetaList, baseUrl);
                var project = wrapper.Projects.FirstOrDefault(p => p.Url.Equals($"{baseUrl}{x.project}"));

                // check if path parameter exists
                if (project != null)
                {
                    // Returns the wrapper entry itself, which Nancy negotiates into the response
                    // body.
                    return project;
                }

                return Negotiate.WithStatusCode(HttpStatusCode.NotFound).WithModel("Parameter invalid!");
            };


            // get project description
            Get["{62849941-C26A-475D-8E3C-C03F642042A0}", "{project}/description", true] = async (x, ct) =>
            {
                IEnumerable<ProjectDescriptor> projects = await _systemInstances.ProjectController.GetRecentProjectsAsync();
                List<IProjectMetadata> projectMetaList = GetProjectList(projects).Result;

                string baseUrl = BaseUrl + Url + "/";
                var wrapper = new ProjectListWrapper(projectMetaList, baseUrl);
                var project = wrapper.Projects.FirstOrDefault(p => p.Url.Equals($"{baseUrl}{x.project}"));

                // check if path parameter exists
                if (project != null)
                {
                    // Served from metadata alone, so the project is not loaded and the lock is not
                    // taken.
                    return project.Description;
                }

                return Negotiate.WithStatusCode(HttpStatusCode.NotFound).WithModel("Parameter invalid!");
            };


            // change project description
            Put["{FFF07EEF-CE37-41FA-A4CD-031A601CF875}", "{project}/description", true] = async (x, ct) =>
            {
                IEnumerable<ProjectDescriptor> projects = await _systemInstances.ProjectController.GetRecentProjectsAsync();
                List<IProjectMetadata> projectMetaList = GetProjectList(projects).Result;

                string baseUrl = BaseUrl + Url + "/";
                var wrapper = new ProjectListWrapper(projectMetaList, baseUrl);
                var project = wrapper.Projects.FirstOrDefault(p => p.Url.Equals($"{baseUrl}{x.project}"));

                // check if path parameter exists
                if (project != null)
                {
                    await ProjectLock.WaitAsync();
                    try
                    {
                        // Loading makes this project the current one. The form's description is
                        // set on it, and SaveAsync then writes it back to the location it was
                        // loaded from.
                        await _systemInstances.ProjectController.LoadProjectAsync(project.Uri);

                        _systemInstances.ProjectController.CurrentProject.Description = Request.Form.description;

                        await _systemInstances.ProjectController.CurrentProject.SaveAsync();
                        _systemInstances.ProjectController.CloseCurrentProject();
                    }
                    finally
                    {
                        ProjectLock.Release();
                    }

                    // Reported only after the finally block has released the lock.
                    return HttpStatusCode.OK;
                }

                return Negotiate.WithStatusCode(HttpStatusCode.NotFound).WithModel("Parameter invalid!");
            };


            // get project components
            Get["{63922894-4E29-4E9F-BBC1-1038792D9C67}", "{project}/components", true] = async (x, ct) =>
            {
                IEnumerable<ProjectDescriptor> projects = await _systemInstances.ProjectController.GetRecentProjectsAsync();
                List<IProjectMetadata> projectMetaList = GetProjectList(projects).Result;

                string baseUrl = BaseUrl + Url + "/";
                var wrapper = new ProjectListWrapper(projectMetaList, baseUrl);
                var project = wrapper.Projects.FirstOrDefault(p => p.Url.Equals($"{baseUrl}{x.project}"));

                // check if path parameter exists
                if (project != null)
                {
                    ComponentListWrapper componentWrapper;
                    await ProjectLock.WaitAsync();
                    try
                    {
                        await _systemInstances.ProjectController.LoadProjectAsync(project.Uri);

                        // Built before CloseCurrentProject because the component manager reflects
                        // the loaded project. Component URLs are rooted at the project's URL plus
                        // /components.
                        componentWrapper = new ComponentListWrapper(_systemInstances.ComponentManager.Components, project.Url + "/components");
                        _systemInstances.ProjectController.CloseCurrentProject();
                    }
                    finally
                    {
                        ProjectLock.Release();
                    }

                    return componentWrapper;
                }

                return Negotiate.WithStatusCode(HttpStatusCode.NotFound).WithModel("Parameter invalid!");
            };


            // add project component
            Post["{FF0B7D00-F876-4FB1-AFEE-13B10A37CCAC}", "{project}/components", true] = async (x, ct) =>
            {
                string name = Request.Form.name;
                // Besides the name check, the form's type must equal the ToolGuid of at least one
                // device tool token. All returns true when none match, and also when there are no
                // tokens at all, and in both cases the request gets a 400.
                if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || _systemInstances.ToolManager.DeviceToolTokens.All(token => token.PluginMetadata.ToolGuid != Request.Form.type))
                    return Negotiate.WithStatusCode(HttpStatusCode.BadRequest).WithModel("Parameter invalid!");

                IEnumerable<ProjectDescriptor> projects = await _systemInstances.ProjectController.GetRecentProjectsAsync();
                List<IProjectMetadata> projectMetaList = GetProjectList(projects).Result;

                string baseUrl = BaseUrl + Url + "/";
                var wrapper = new ProjectListWrapper(projectMetaList, baseUrl);
                var project = wrapper.Projects.FirstOrDefault(p => p.Url.Equals($"{baseUrl}{x.project}"));

                // check if path parameter exists
                if (project != null)
                {
                    await ProjectLock.WaitAsync();
                    try
                    {
                    // From here until the finally block the project is loaded, so every early
                    // return closes it first.
                    await _systemInstances.ProjectController.LoadProjectAsync(project.Uri);

                    var project1Wrapper = new ComponentListWrapper(_systemInstances.ComponentManager.Components, project.Url + "/components");

                    // Component names must be unique within the project, and the project is closed
                    // before the 409 so it is not left loaded.
                    if (project1Wrapper.Components.Exists(c => c.Name.Equals(Request.Form.name)))
                    {
                        _systemInstances.ProjectController.CloseCurrentProject();
                        return Negotiate.WithStatusCode(HttpStatusCode.Conflict).WithModel("There is a conflict with an existing resource!");
                    }

                    List<string> partnumberList = null;
                    // partnumbers is optional. When it is present it must parse as a JSON array of
                    // strings, for example ["A-1","B-2"]; otherwise the project is closed and the
                    // request gets a 400.
                    if (Request.Form["partnumbers"] != null)
                    {
                        try
                        {
                            partnumberList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(Request.Form["partnumbers"]);
                        }
                        catch (Exception)
                        {
                            _systemInstances.ProjectController.CloseCurrentProject();
                            return Negotiate.WithStatusCode(HttpStatusCode.BadRequest).WithModel("Parameter invalid!");
                        }
                    }
                   

                    // The callback receives the new component. It sets the component's name and,
                    // when part numbers were sent, stores the partnumbers form value under the
                    // PartNumbers key.
                    _systemInstances.ComponentManager.AddComponent(Request.Form.type, new Action<SuiteComponent>(c =>
                    {
                        c.Name = Request.Form.name;
                        if(partnumberList != null)
                            c.MetaData.SetStringValue(Request.Form["partnumbers"], "PartNumbers");
                    }));

                    // The component must be saved into the project file before closing, or the
                    // change exists only in memory.
                    await _systemInstances.ProjectController.CurrentProject.SaveAsync();
                    _systemInstances.ProjectController.CloseCurrentProject();

                    return HttpStatusCode.OK;
                    }
                    finally
                    {
                        ProjectLock.Release();
                    }
                }

                return Negotiate.WithStatusCode(HttpStatusCode.NotFound).WithModel("Parameter invalid!");
            };


            // get project component
            Get["{AD698144-080A-4E83-B873-21D11B7E4080}", "{project}/components/{component}", true] = async (x, ct) =>
            {
                IEnumerable<ProjectDescriptor> projects = await _systemInstances.ProjectController.GetRecentProjectsAsync();
                List<IProjectMetadata> projectMetaList = GetProjectList(projects).Result;

                string baseUrl = BaseUrl + Url + "/";
                var wrapper = new ProjectListWrapper(projectMetaList, baseUrl);
                var project = wrapper.Projects.FirstOrDefault(p => p.Url.Equals($"{baseUrl}{x.project}"));

                // check if path parameter exists
                if (project != null)
                {
                    ComponentListWrapper project1Wrapper;
                    await ProjectLock.WaitAsync();
                    try
                    {
                        // The component list is read inside the lock, while this project is the
                        // loaded one.
                        await _systemInstances.ProjectController.LoadProjectAsync(project.Uri);

                        project1Wrapper = new ComponentListWrapper(_systemInstances.ComponentManager.Components, project.Url + "/components");

                        _systemInstances.ProjectController.CloseCurrentProject();
                    }
                    finally
                    {
                        ProjectLock.Release();
                    }

                    // Matched after the lock is released, against URLs of the form baseUrl +
                    // project + "/components/" + component.
                    var component = project1Wrapper.Components.FirstOrDefault(p => p.Url.Equals($"{baseUrl}{x.project}/components/{x.component}"));

                    
                    // A known project with an unknown component falls through to the same 404 as
                    // an unknown project.
                    if (component != null)
                    {
                        return component;
                    }
                }

                return Negotiate.WithStatusCode(HttpStatusCode.NotFound).WithModel("Parameter invalid!");


            };


            // delete project component
            Delete["{1821F84F-4F81-493F-99B0-BF8BD8C66AE2}", "{project}/components/{component}", true] = async (x, ct) =>
            {
                IEnumerable<ProjectDescriptor> projects = await _systemInstances.ProjectController.GetRecentProjectsAsync();
                List<IProjectMetadata> projectMetaList = GetProjectList(projects).Result;

                string baseUrl = BaseUrl + Url + "/";
                var wrapper = new ProjectListWrapper(projectMetaList, baseUrl);
                var project = wrapper.Projects.FirstOrDefault(p => p.Url.Equals($"{baseUrl}{x.project}"));

                // The lock is taken before the project check here, so the not-found path also
                // passes through finally.
                await ProjectLock.WaitAsync();
                try
                {
                // check if path parameter exists
                if (project != null)
                {
                    await _systemInstances.ProjectController.LoadProjectAsync(project.Uri);

                    // In this route the {component} segment is compared with the component's Id,
                    // whereas the GET route compares whole URLs.
                    var component = _systemInstances.ComponentManager.Components.FirstOrDefault(p => p.Id.Equals(x.component));
                    if (component != null)
                    {
                        _systemInstances.ComponentManager.RemoveComponent(component);
                        await _systemInstances.ProjectController.CurrentProject.SaveAsync();
                        _systemInstances.ProjectController.CloseCurrentProject();

                        return HttpStatusCode.OK;
                    }
                }

                // Reached when either lookup fails; the current project is closed inside the lock,
                // before the 404 below.
                _systemInstances.ProjectController.CloseCurrentProject();
                }
                finally
                {
                    ProjectLock.Release();
                }

                return Negotiate.WithStatusCode(HttpStatusCode.NotFound).WithModel("Parameter invalid!");
            };
        }

        /// <summary>
        /// Fetches metadata for each descriptor's Location one at a time, in descriptor order. A
        /// DirectoryNotFoundException ends the loop and keeps only the entries gathered before it:
        /// descriptors A, B and C with B's folder gone yield [A]. Any other exception propagates to
        /// the caller.
        /// </summary>
        private async Task<List<IProjectMetadata>> GetProjectList(IEnumerable<ProjectDescriptor> projects)
        {
            List<IProjectMetadata> projectMetaList = new List<IProjectMetadata>();
            try
            {
                foreach (ProjectDescriptor descriptor in projects)
                {
                    projectMetaList.Add(await _systemInstances.ProjectController.GetProjectMetadataAsync(descriptor.Location));
                }
            }
            catch (DirectoryNotFoundException)
            {
                // This is fine
            }
            return projectMetaList;
        }

        private string BaseUrl => $"{Request.Url.Scheme}://{Request.Url.HostName}:{Request.Url.Port}";
    }
}
