/*
 * Ties tool data services to the life cycle of the project held by a ProjectController. After a
 * device or function tool initializes, its IToolDataService, if any, goes into a tool-to-service
 * map, and its save-required reports mark the project dirty. After load, each project tool and
 * component is matched to a running tool monitor, and that tool's service receives the element's
 * resources as data sets. Before save, services that need saving fill a transaction that is
 * written back into project resources; on close every service is reset and owned windows close.
 */
namespace Zallevia.SuiteFundamentals.Application.StandaloneTool
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;    
    using Zallevia.ProjectModel.Core;
    using Zallevia.ToolData.Contract;    
    using Zallevia.ToolManagement;    
    using Zallevia.Tool.Contract;
    using Resource = Zallevia.ProjectModel.Core.Resources.ResourceElement;    

    public class ProjectControllingToolManager : ToolManager
    {
        /// <summary>
        /// Static, so the project handlers of every instance of this class serialize on one lock,
        /// not only those of the same manager.
        /// </summary>
        private static readonly object _syncProjectControllerEvents = new object();
        private readonly ProjectController _projectController;
        /// <summary>
        /// Holds only tools that returned a data service; registering the same tool twice throws
        /// ArgumentException from Dictionary.Add.
        /// </summary>
        private readonly IDictionary<ITool, IToolDataService> _dataServiceToolMapping = new Dictionary<ITool, IToolDataService>();

        /// <summary>
        /// Saving and saving-as share one handler, so both write pending tool data into the project
        /// alike.
        /// </summary>
        public ProjectControllingToolManager(ProjectController projectController)
        {
            if (projectController == null)
            {
                throw new ArgumentNullException("projectController");
            }

            _projectController = projectController;
            _projectController.ProjectSaving += this.HandleBeforeSaveProject;
            _projectController.ProjectSavingAs += this.HandleBeforeSaveProject;
            _projectController.ProjectLoaded += this.HandleAfterLoadProject;
            _projectController.ProjectClosed += this.HandleProjectClosed;
            _projectController.ProjectOpened += this.HandleProjectOpened;
        }

        /// <summary>
        /// Tools without a data service never enter the map, so every later lifecycle handler
        /// ignores them.
        /// </summary>
        protected async Task RegisterHandleSaveRequiredAsync(ITool tool)
        {
            if (tool == null)
            {
                throw new ArgumentNullException("tool");
            }

            var dataService = await tool.GetServiceAsync<IToolDataService>();

            if (dataService != null)
            {
                _dataServiceToolMapping.Add(tool, dataService);
                dataService.IsSaveRequiredChanged += HandleSaveRequired;
                // Reports the current state at once, so a service that already needs a save marks
                // the project dirty without waiting for a change event.
                this.HandleSaveRequired(this, new SaveRequiredEventArgs { IsSaveRequired = dataService.IsSaveRequired });
            }
        }

        protected override void OnDeviceToolInitialized(Guid guid, ITool tool)
        {
            base.OnDeviceToolInitialized(guid, tool);
            // Registration comes after the base init, so the tool is set up before its data
            // service is asked for; the tool's initialization ends when it is registered.
            this.RegisterHandleSaveRequiredAsync(tool).Wait();
        }

        protected override void OnFunctionToolInitialized(Guid guid, ITool tool)
        {
            base.OnFunctionToolInitialized(guid, tool);
            this.RegisterHandleSaveRequiredAsync(tool).Wait();
        }

        /// <summary>
        /// Every data set gets Component scope and the given target GUID, even when the element is
        /// a project tool. Metadata is copied pair by pair into a new list, and a resource without
        /// metadata leaves Metadata null; two resources, the first with one pair, yield a one-entry
        /// list and a null.
        /// </summary>
        private static Task LoadData(IToolDataService dataService, ProjectElement tool, Guid targetGuid)
        {
            var dataSets = new List<IDataSet>();

            foreach (Resource resource in tool.ResourceProvider.Resources)
            {
                var dataSet = new ToolDataSet(resource)
                                  {
                                      DataScope = DataScope.Component,
                                      TargetGuid = targetGuid
                                  };

                if (resource.Metadata != null)
                {
                    var metadata = new List<KeyValuePair<string, string>>();

                    foreach (KeyValuePair<string, string> keyValuePair in resource.Metadata)
                    {
                        metadata.Add(new KeyValuePair<string, string>(keyValuePair.Key, keyValuePair.Value));
                    }

                    dataSet.Metadata = metadata;
                }

                dataSets.Add(dataSet);
            }

            return dataService.LoadAsync(dataSets);
        }

        /// <summary>
        /// Only raises the dirty flag, never clears it: if any registered service still needs a
        /// save, the opened project is marked dirty, directly on the raising thread.
        /// </summary>
        private void HandleProjectOpened(object sender, EventArgs e)
        {
            lock (_syncProjectControllerEvents)
            {
                foreach (IToolDataService dataService in _dataServiceToolMapping.Values)
                {
                    if (dataService.IsSaveRequired)
                    {
                        _projectController.CurrentProject.IsDirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Each service is reset synchronously under the lock; then, outside the lock, every window
        /// owned by the main window is closed on the UI dispatcher.
        /// </summary>
        private async void HandleProjectClosed(object sender, EventArgs e)
        {
            lock (_syncProjectControllerEvents)
            {
                foreach (IToolDataService dataService in _dataServiceToolMapping.Values)
                {
                    dataService.ResetAsync().Wait();
                }
            }

            await Application.Current.Dispatcher.InvokeAsync(
                () =>
                    {
                        foreach (Window dialog in Application.Current.MainWindow.OwnedWindows)
                        {
                            dialog.Close();
                        }
                    });
        }

        /// <summary>
        /// Called by service events and directly after registration. False does nothing, so the
        /// flag is never cleared here; true posts the change to the UI dispatcher without waiting.
        /// </summary>
        private void HandleSaveRequired(object sender, SaveRequiredEventArgs e)
        {
            if (e.IsSaveRequired)
            {
                Application.Current.Dispatcher.InvokeAsync(() => _projectController.CurrentProject.IsDirty = true);
            }
        }
        
        /// <summary>
        /// For each project tool, then each component, the matching running tool with a registered
        /// service takes the project's GUID as its instance GUID and then loads its stored
        /// resources, one blocking load at a time.
        /// </summary>
        private void HandleAfterLoadProject(object sender, EventArgs e)
        {
            lock (_syncProjectControllerEvents)
            {
                foreach (Tool tool in _projectController.CurrentProject.Tools)
                {
                    // Prefers a monitor whose instance GUID equals the project tool's GUID,
                    // falling back to one whose manifest tool GUID equals it.
                    var pluginMonitor = this.FunctionToolMonitors.FirstOrDefault(m => m.InstanceGuid == tool.Guid) ?? this.FunctionToolMonitors.FirstOrDefault(m => m.Token.Manifest.ToolGuid == tool.Guid);
                    Zallevia.ToolData.Contract.IToolDataService dataService;

                    if (this._dataServiceToolMapping.TryGetValue(pluginMonitor.Instance, out dataService))
                    {
                        this.ChangeToolInstanceGuid(pluginMonitor.Instance, tool.Guid);

                        LoadData(dataService, tool, tool.Guid).Wait();
                    }
                }

                foreach (Component component in _projectController.CurrentProject.Components)
                {
                    // Components match only by manifest tool GUID, so the first device tool
                    // monitor of that type is used and renamed to the component's InstanceGuid.
                    var pluginMonitor = this.DeviceToolMonitors.FirstOrDefault(
                        m => m.Token.Manifest.ToolGuid == component.Guid);
                    IToolDataService dataService;

                    if (this._dataServiceToolMapping.TryGetValue(pluginMonitor.Instance, out dataService))
                    {
                        this.ChangeToolInstanceGuid(pluginMonitor.Instance, component.InstanceGuid);

                        LoadData(dataService, component, component.InstanceGuid).Wait();
                    }
                }
            }
        }

        /// <summary>
        /// Calls the GUID-to-GUID overload only when the current instance GUID differs, so a tool
        /// already carrying the wanted GUID is left alone.
        /// </summary>
        private void ChangeToolInstanceGuid(ITool tool, Guid guid)
        {
            var currentGuid = this.GetInstanceGuid(tool);

            if (currentGuid != guid)
            {
                this.ChangeToolInstanceGuid(currentGuid, guid);
            }
        }

        /// <summary>
        /// Function tools come first, then only the first device tool monitor. Each service that
        /// needs a save fills a fresh transaction, and every step is waited on, so the project
        /// holds the tool data when the handler returns.
        /// </summary>
        private void HandleBeforeSaveProject(object sender, Uri location)
        {
            lock (_syncProjectControllerEvents)
            {
                foreach (var monitor in this.FunctionToolMonitors)
                {
                    var tool = monitor.Instance;
                    IToolDataService dataService;

                    if (this._dataServiceToolMapping.TryGetValue(tool, out dataService))
                    {
                        if (dataService.IsSaveRequired)
                        {
                            ToolDataTransaction transaction = new ToolDataTransaction();
                            dataService.SaveAsync(transaction)
                                .ContinueWith(
                                    o =>
                                    {
                                        // ContinueWith without options runs even when SaveAsync
                                        // fails; updates precede deletes, so an identifier listed
                                        // in both with the same scope ends removed.
                                        this.UpdateDataSets(transaction, monitor.Token.Manifest.ToolGuid, monitor.InstanceGuid);
                                        this.DeleteObsoleteDataSets(transaction, monitor.Token.Manifest.ToolGuid, monitor.InstanceGuid);
                                    }).Wait();
                        }
                    }
                }

                var mainToolMonitor = this.DeviceToolMonitors.FirstOrDefault();
                var mainTool = mainToolMonitor?.Instance;

                if (mainTool != null)
                {
                    IToolDataService dataService;

                    if (this._dataServiceToolMapping.TryGetValue(mainTool, out dataService))
                    {
                        if (dataService.IsSaveRequired)
                        {
                            ToolDataTransaction transaction = new ToolDataTransaction();
                            dataService.SaveAsync(transaction)
                                .ContinueWith(
                                    o =>
                                    {
                                        this.UpdateDataSets(transaction, mainToolMonitor.Token.Manifest.ToolGuid, mainToolMonitor.InstanceGuid);
                                        this.DeleteObsoleteDataSets(transaction, mainToolMonitor.Token.Manifest.ToolGuid, mainToolMonitor.InstanceGuid);
                                    }).Wait();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Global data sets are removed from the project, others from their component or tool.
        /// GetProjectElement adds a missing component or tool first; for other scopes it returns
        /// null and the deletion is skipped.
        /// </summary>
        private void DeleteObsoleteDataSets(ToolDataTransaction transaction, Guid toolIdentifier, Guid instanceIdentifier)
        {
            foreach (var dataSet in transaction.DataSetsToDelete)
            {
                if (dataSet.DataScope != DataScope.Global)
                {
                    this.GetProjectElement(toolIdentifier, instanceIdentifier, dataSet)?.RemoveResource(dataSet.Identifier);
                }
                else
                {
                    _projectController.CurrentProject.RemoveResource(dataSet.Identifier);
                }
            }
        }

        /// <summary>
        /// Reuses the resource with the data set's key in its component, tool or the project,
        /// giving it a new stream factory, or adds one. The factory reads the data set only when
        /// the stream is requested. Metadata keys replace existing ones while others stay: {a:1,
        /// b:2} updated with {a:3} becomes {a:3, b:2}. OwnerGuid is set for every scope, Global
        /// included.
        /// </summary>
        private void UpdateDataSets(ToolDataTransaction transaction, Guid toolIdentifier, Guid instanceGuid)
        {
            foreach (var dataSet in transaction.DataSetsToPersist)
            {
                ProjectElement containingElement = null;

                if (dataSet.DataScope != DataScope.Global)
                {
                    containingElement = this.GetProjectElement(toolIdentifier, instanceGuid, dataSet);
                }

                Resource resource = null;

                if (containingElement != null)
                {
                    resource = containingElement.ResourceProvider.Resources.FirstOrDefault(d => d.Key == dataSet.Identifier);

                    if (resource == null)
                    {
                        resource = containingElement.AddResource(dataSet.Identifier, () => dataSet.CreateDataStream());
                    }
                    else
                    {
                        resource.SetDataStreamFunction(() => dataSet.CreateDataStream());
                    }
                }
                else if (dataSet.DataScope == DataScope.Global)
                {
                    resource = _projectController.CurrentProject.ResourceProvider.Resources.FirstOrDefault(r => r.Key == dataSet.Identifier);

                    if (resource == null)
                    {
                        resource =
                            _projectController.CurrentProject.AddResource(
                                dataSet.Identifier,
                                () => dataSet.CreateDataStream());
                    }
                    else
                    {
                        resource.SetDataStreamFunction(() => dataSet.CreateDataStream());
                    }
                }

                // Reached with null for instance when the scope is neither Global, Component nor
                // Tool.
                if (resource == null)
                {
                    throw new ArgumentException("Unable to create data set.");
                }

                if (dataSet.Metadata != null)
                {
                    foreach (var metadata in dataSet.Metadata)
                    {
                        if (resource.Metadata.ContainsKey(metadata.Key))
                        {
                            resource.RemoveMetadataEntry(metadata.Key);
                        }

                        resource.AddMetadataEntry(metadata.Key, metadata.Value);
                    }
                }

                resource.OwnerGuid = instanceGuid;
            }
        }

        /// <summary>
        /// Component scope looks up by instance GUID, Tool scope by tool identifier; a missing
        /// element is added to the project, and any other scope returns null.
        /// </summary>
        private ProjectElement GetProjectElement(Guid toolIdentifier, Guid instanceGuid, IDataSetIdentifier dataSet)
        {
            ProjectElement containingElement = null;

            switch (dataSet.DataScope)
            {
                case DataScope.Component:
                    containingElement = _projectController.CurrentProject.Components.FirstOrDefault(c => c.InstanceGuid == instanceGuid);

                    if (containingElement == null)
                    {
                        containingElement = _projectController.CurrentProject.AddComponent(instanceGuid, toolIdentifier);
                    }

                    break;
                case DataScope.Tool:
                    containingElement = _projectController.CurrentProject.Tools.FirstOrDefault(t => t.Guid == toolIdentifier);

                    if (containingElement == null)
                    {
                        containingElement = _projectController.CurrentProject.AddTool(instanceGuid.ToString(), toolIdentifier);
                    }

                    break;
            }

            return containingElement;
        }
    }
}
