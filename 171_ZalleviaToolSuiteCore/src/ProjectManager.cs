/*
 * Extends the base project manager so that a graph-based ToolSuiteProject is kept alongside the
 * inner project model. Opening builds the graph from the stored "ToolSuiteProject" resource and
 * loads data for tools and components. Saving writes tool and component data and registers a
 * function that serializes the graph; closing clears the graph. The CurrentProject setter moves
 * event subscriptions from the old project to the new one and hands it to the ComponentManager, so
 * graph vertex additions and removals are mirrored into the inner project's component list. Data
 * work runs as tasks that are waited for in batches, so open and save return only after that work
 * completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModel.Core.Resources;
using Zallevia.Tool.Contract;
using Zallevia.ToolData.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolToTool.Contract;
using QuickGraph;
using System.IO;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core
{

    public class ProjectManager : ProjectManagerBase
    {
        /// <summary>
        /// The base receives the component manager's ToolManager, and the component manager itself
        /// is kept for project-name and current-project updates.
        /// </summary>
        public ProjectManager(ProjectController projectController, ComponentManager componentManager, ILogWrapper coreLogger)
            : base(projectController, componentManager.ToolManager, coreLogger)
        {
            _componentManager = componentManager;
        }

        /// <summary>
        /// Raised during saving, with the graph project as sender and the target location, before
        /// stale components are pruned and before any data is saved.
        /// </summary>
        public event EventHandler<Uri> ToolSuiteProjectSaving;
        /// <summary>
        /// Raised after closing, with a null sender and the closed graph project's Id, or
        /// Guid.Empty when no graph project was open.
        /// </summary>
        public event EventHandler<Guid> ToolSuiteProjectClosed;
        /// <summary>
        /// Raised only after the graph is loaded and all data tasks of the open have finished, with
        /// the graph project as sender.
        /// </summary>
        public event EventHandler ToolSuiteProjectOpended;

        public ToolSuiteProject CurrentProject
        {
            get => _currentProject;
            private set
            {
                // Assigning the same instance does nothing, so handlers are never attached twice
                // and no change notification fires.
                if (value == _currentProject)
                {
                    return;
                }

                // The old project is detached first; otherwise its graph edits would keep reaching
                // the inner project after it is replaced.
                if (_currentProject != null)
                {
                    _currentProject.PropertyChanged -= CurrentProject_PropertyChanged;
                    _currentProject.ComponentGraph.VertexAdded -= ComponentGraph_VertexAdded;
                    _currentProject.ComponentGraph.VertexRemoved -= ComponentGraph_VertexRemoved;
                }

                _currentProject = value;

                if (_currentProject != null)
                {
                    _currentProject.PropertyChanged += CurrentProject_PropertyChanged;
                    _currentProject.ComponentGraph.VertexAdded += ComponentGraph_VertexAdded;
                    _currentProject.ComponentGraph.VertexRemoved += ComponentGraph_VertexRemoved;
                }

                // This also runs for null, so the component manager learns when the project is
                // closed.
                _componentManager.SetCurrentProject(_currentProject);
                OnPropertyChanged(nameof(CurrentProject));
            }
        }

        private void ComponentGraph_VertexRemoved(Data.Component vertex)
        {
            // A vertex with no component of the same instance GUID is ignored.
            var component = CurrentInnerProject.Components.FirstOrDefault(c => c.InstanceGuid == vertex.Id);
            if (component != null)
            {
                CurrentInnerProject.RemoveComponent(component);
            }
        }

        private void ComponentGraph_VertexAdded(Data.Component vertex)
        {
            // Prevents duplicates: a vertex whose Id already matches a component's InstanceGuid is
            // not added again.
            if (CurrentInnerProject.Components.All(c => c.InstanceGuid != vertex.Id))
            {
                CurrentInnerProject.AddComponent(vertex.Id, vertex.ToolGuid);
            }
        }

        /// <summary>
        /// Resets the tool's data service and reloads user-scoped data from the inner project's
        /// matching tool entry. A tool with no mapped data service is left alone, and a tool
        /// missing from the project only gets the reset.
        /// </summary>
        public async Task ReloadFunctionToolAsync(ITool tool)
        {
            var toolGuid = ToolManager.GetToolGuid(tool);
            var toolData = CurrentInnerProject.Tools.FirstOrDefault(t => t.Guid == toolGuid);

            if (DataServiceToolMapping.TryGetValue(tool, out var dataService))
            {
                (dataService as IToolDataService1)?.SetProjectName(CurrentInnerProject.Name);
                await dataService.ResetAsync();

                if (toolData != null)
                {
                    await LoadDataAsync(dataService, DataScope.User, toolData, toolData.Guid);
                }
            }
        }

        private void CurrentProject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only an IsDirty change on the graph project triggers re-evaluation; all other
            // property changes are ignored.
            if (e.PropertyName == nameof(IsDirty))
            {
                IsDirty = EvaluateIsDirty();
            }
        }

        protected override bool EvaluateIsDirty()
        {
            // Because && binds tighter than ||, this reads as base || (CurrentProject != null &&
            // IsDirty).
            return base.EvaluateIsDirty() || CurrentProject != null && _currentProject.IsDirty;
        }

        protected override void OnFunctionToolInitialized(ITool tool)
        {
            base.OnFunctionToolInitialized(tool);
            // Each initialized function tool gets a save-required registration, which is paired
            // with the unregistration in OnFunctionToolRemoving.
            RegisterHandleSaveRequired(tool);
        }

        protected override void OnFunctionToolRemoving(ITool tool)
        {
            base.OnFunctionToolRemoving(tool);
            UnregisterSaveRequired(tool);
        }

        protected override void OnProjectOpened()
        {
            base.OnProjectOpened();

            // CurrentProject should be null at this point because closing sets it to null; a
            // leftover instance is only logged and is then replaced below.
            if (CurrentProject != null)
            {
                if (_logger.IsErrorEnabled)
                {
                    _logger.Error($"Assertation error (CurrentProject != null) in ProjectManager.OnProjectOpened.\n" + _logger.GetStackTrace());
                }
            }
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug($"Opening Project");
            }

            List<Task> dataTasks = new List<Task>();

            // This set of project tool GUIDs decides which running tools are reset instead of
            // loaded.
            var currentInnerProjectToolGuids = CurrentInnerProject.Tools.Select(t => t.Guid).ToHashSet();

            // NOTE: ToolDataService instances are valid across function tool start and stop.
            // Therefore, opening a project can try to reset dataservices for currently running tools.
            // Only reset for those tools not included in the project or the project tries to load the data shortly after
            // Run in parallel and wait for completion later
            foreach (var functionTool in ToolManager.FunctionToolMonitors)
            {
                if (functionTool.Value.Instance != null && DataServiceToolMapping.TryGetValue(functionTool.Value.Instance, out var dataService))
                {
                    (dataService as IToolDataService1)?.SetProjectName(CurrentInnerProject.Name);
                    if (!currentInnerProjectToolGuids.Contains(functionTool.Value.Token.PluginMetadata.ToolGuid))
                    {
                        dataTasks.Add(dataService.ResetAsync());
                    }
                }
            }


            foreach (var tool in CurrentInnerProject.Tools)
            {
                // A project tool whose function tool has no monitor, no instance or no mapped data
                // service gets no data load.
                var functionToolMonitor = ToolManager.GetFunctionToolMonitor((m) => m.Token.PluginMetadata.ToolGuid == tool.Guid);
                if (functionToolMonitor != null)
                {
                    if (functionToolMonitor.Instance != null && DataServiceToolMapping.TryGetValue(functionToolMonitor.Instance, out var dataService))
                    {
                        dataTasks.Add(LoadDataAsync(dataService, DataScope.User, tool, tool.Guid));
                    }
                }
            }

            // Assigning through the setter subscribes the graph handlers before Load runs. A
            // project without a "ToolSuiteProject" resource opens with an empty graph.
            CurrentProject = new ToolSuiteProject();
            // Recomputed immediately for the new, still empty project.
            IsDirty = EvaluateIsDirty();

            var graphResource = CurrentInnerProject.ResourceProvider.Resources.FirstOrDefault(item => item.Key == "ToolSuiteProject");

            if (graphResource != null)
            {
                using (var stream = graphResource.CreateDataStream())
                {
                    CurrentProject.Load(stream);
                }
            }

            _componentManager.SetProjectName(CurrentInnerProject.Name);

            // Load data for all components
            foreach (var component in CurrentInnerProject.Components)
            {
                // An inner-project component with no graph vertex of the same Id gets no data
                // load.
                var componentVertex = CurrentProject.Components.FirstOrDefault(c => c.Id == component.InstanceGuid);

                if (componentVertex != null)
                {
                    dataTasks.Add(LoadDataAsync(componentVertex.DataService, DataScope.Component, component, component.InstanceGuid));
                }
            }

            // Blocks until every reset and load has finished. If any task fails, Task.WaitAll
            // throws an AggregateException, so the opened event is not raised.
            WaitForTasks(dataTasks);

            ToolSuiteProjectOpended?.Invoke(CurrentProject, EventArgs.Empty);

            if (_logger.IsDebugEnabled)
            {
                _logger.Debug($"Opened Project");
            }
        }


        protected override void OnProjectSaving(Uri location)
        {
            base.OnProjectSaving(location);

            // The project name is the file name without its extension; for example, a location
            // ending in Plant.xyz gives Plant, which is handed to every data service before it
            // saves.
            var projectName = Path.GetFileNameWithoutExtension(location.LocalPath);

            _componentManager.SetProjectName(projectName);

            ToolSuiteProjectSaving?.Invoke(CurrentProject, location);

            List<Task> dataTasks = new List<Task>();

            // Remove components from project model, that were removed from the graph

            foreach (var component in CurrentInnerProject.Components.Where(c => CurrentProject.Components.All(c1 => c1.Id != c.InstanceGuid)).ToList())
            {
                // The query is copied with ToList because removing from Components while it is
                // being enumerated would break the enumeration.
                CurrentInnerProject.RemoveComponent(component);
            }

            // Save associated tool data for all components
            foreach (var componentVertex in CurrentProject.Components)
            {
                var instanceGuid = componentVertex.Id;
                // Each save task gets its own transaction, which is then used to update and delete
                // data sets for this tool GUID and instance.
                var transaction = new ToolDataTransaction();
                dataTasks.Add(Task.Run(async () =>
                {
                    componentVertex.DataService.SetProjectName(projectName);
                    try
                    {
                        await componentVertex.DataService.SaveAsync(transaction);
                        UpdateDataSets(transaction, componentVertex.ToolGuid, instanceGuid);
                        DeleteObsoleteDataSets(transaction, componentVertex.ToolGuid, instanceGuid);
                    }
                    catch (Exception e)
                    {
                        // The error is logged and rethrown, so it surfaces from WaitForTasks and
                        // aborts the rest of the save.
                        _logger.Error($"Error while trying to get ToolData for {componentVertex.Name}!", e);
                        throw;
                    }
                }));

            }

            // Serialization is deferred: the graph is written into a fresh MemoryStream, rewound
            // to position 0, only when this function is invoked.
            Func<Stream> createDataStream = () =>
            {
                var stream = new MemoryStream();
                CurrentProject.Save(stream);
                stream.Position = 0;
                return stream;
            };


            var resource = CurrentInnerProject.ResourceProvider.Resources.FirstOrDefault(item => item.Key == "ToolSuiteProject");

            // The resource is added on the first save. Later saves replace the stream function on
            // the existing resource, so there is only one "ToolSuiteProject" entry.
            if (resource == null)
            {
                CurrentInnerProject.AddResource("ToolSuiteProject", createDataStream);
            }
            else
            {
                resource.SetDataStreamFunction(createDataStream);
            }
            // Component saves finish before function tool saves begin, and the emptied list is
            // reused for the second batch.
            WaitForTasks(dataTasks);

            foreach (var monitor in ToolManager.FunctionToolMonitors)
            {
                var functionTool = monitor.Value.Instance;
                if (functionTool != null && DataServiceToolMapping.TryGetValue(functionTool, out var toolDataService))
                {
                    var transaction = new ToolDataTransaction();
                    dataTasks.Add(Task.Run(async () =>
                    {
                        (toolDataService as IToolDataService1)?.SetProjectName(projectName);
                        // Unlike component saves, failures here are not logged; they only
                        // propagate to the final wait.
                        await toolDataService.SaveAsync(transaction);
                        var instanceGuid = ToolManager.GetInstanceGuid(monitor.Value.Instance);
                        UpdateDataSets(transaction, monitor.Value.Token.PluginMetadata.ToolGuid, instanceGuid);
                        DeleteObsoleteDataSets(transaction, monitor.Value.Token.PluginMetadata.ToolGuid, instanceGuid);
                    }));
                }
            }


            WaitForTasks(dataTasks);
        }

        /// <summary>
        /// Blocks the calling thread until every task has finished, then empties the list. A null
        /// or empty list returns at once, and if a task fails, the exception propagates and the
        /// list is not cleared.
        /// </summary>
        private static void WaitForTasks(List<Task> taskList)
        {
            if (taskList == null || taskList.Count == 0)
            {
                return;
            }
            Task.WaitAll(taskList.ToArray());
            taskList.Clear();
        }

        protected override void OnProjectClosed()
        {
            // The Id is captured before the base close and before the property is nulled, because
            // the closed event still needs it.
            Guid projectId = Guid.Empty;
            if (CurrentProject != null)
            {
                projectId = CurrentProject.Id;
            }
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug($"Closing Project");
            }
            base.OnProjectClosed();
            // The graph is cleared before the null assignment, which also detaches the handlers
            // and notifies the component manager.
            CurrentProject?.Clear();
            CurrentProject = null;
            ToolSuiteProjectClosed?.Invoke(null, projectId);
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug($"Closed Project");
            }
        }

        private readonly ComponentManager _componentManager;
        private ToolSuiteProject _currentProject;
    }

}
