/*
 * Fetches the engineering components that one component of a stored project reports. It reads the
 * project's metadata, loads the project from its location, finds the component by id, and creates
 * the component's tool if the manager says it does not exist yet. It then asks the tool's
 * engineering data service for the components. Once loading has finished, the project is closed in
 * a finally block, whether the lookup succeeds or throws.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.EngineeringData.Contract;
using Zallevia.ProjectModel.Core;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Rest.Models.Projects;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;
using Zallevia.ToolSuite.SDK;
using log4net;

namespace Zallevia.ToolSuite.Rest.Services
{
    internal class EngineeringService
    {
        private readonly ProjectService _projectService;
        private readonly ILog _loggerService;
        private readonly ComponentManager _componentManager;
        private readonly ProjectController _projectController;

        public EngineeringService(ProjectService projectService, ILog loggerService,
            ComponentManager componentManager, ToolManager toolManager, ProjectController projectController)
        {
            _projectService = projectService;
            _loggerService = loggerService;
            _componentManager = componentManager;
            _projectController = projectController;
        }

        public async Task<EngineeringComponent[]> GetEngineeringComponents(Guid projectInstanceId, Guid componentId)
        {
            ProjectMetadata project = await _projectService.GetProjectMetadataAsync(projectInstanceId);
            // Loading happens before the try, so CloseCurrentProject runs only after loading has
            // completed.
            await _projectController.LoadProjectAsync(project.Location);

            try
            {
                SuiteComponent component = _componentManager.Components.FirstOrDefault(c => c.Id == componentId);
                if (component is null)
                {
                    // Thrown inside the try, so the loaded project is still closed before the
                    // exception leaves the method.
                    throw new ResourceNotFoundException(
                        $"The component {componentId} within project {projectInstanceId} cannot be found.");
                }

                if (!_componentManager.IsComponentToolCreated(component))
                {
                    // Tool creation runs through Task.Run, with progress text logged at Info
                    // level. The call is wrapped in RemotingHelper.SafeInvokeAsync with a handler
                    // that returns false.
                    await RemotingHelper.SafeInvokeAsync(() =>
                            Task.Run(() => _componentManager.CreateComponentTool(component, s => _loggerService.Info(s))),
                        exception => false, null);
                }

                // This is awaited inside the try, so the project stays loaded until the service
                // has returned its components.
                return await component.GetService<IEngineeringDataDeviceToolService>().GetComponentsAsync();
            }
            finally
            {
                _projectController.CloseCurrentProject();
            }
        }
    }
}
