/*
 * Base class for project managers that tracks whether the open project needs saving and moves tool
 * data sets between tools and project resources. The constructor subscribes to the project
 * controller's lifecycle events and the tool manager's tool events and routes them to empty
 * virtual hooks for subclasses. The dirty flag is driven by each registered tool data service's
 * IsSaveRequired, is cleared after a save or an open, and is mirrored onto the current project.
 * UpdateDataSets, DeleteObsoleteDataSets and LoadDataAsync translate between a ToolDataTransaction
 * or a service and the project's components, tools and project-level resources, chosen by
 * DataScope.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModel.Core.Resources;
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Annotations;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolData.Contract;
using log4net;

namespace Zallevia.ToolSuite.Core
{
    public abstract class ProjectManagerBase
    {
        private readonly ToolManager _toolManager;
        private readonly ProjectController _projectController;
        protected readonly ILogWrapper _logger;
        private bool _isDirty;
        /// <summary>
        /// Holds the data service registered for each tool, so that dirtiness can be re-evaluated
        /// over all of them and the handler can be detached again.
        /// </summary>
        private readonly Dictionary<ITool, IToolDataService> _dataServiceToolMapping = new Dictionary<ITool, IToolDataService>();

        #region ctor
        protected ProjectManagerBase(ProjectController projectController, ToolManager toolManager, ILogWrapper coreLogger)
        {
            _projectController = projectController;
            _toolManager = toolManager;
            _logger = coreLogger;

            // Saving and Save As share one hook, as do the two saved events; after either save the
            // hook runs first and the flag is cleared afterwards.
            _projectController.ProjectSaving += (sender, location) => OnProjectSaving(location);
            _projectController.ProjectSaved += (sender, location) =>
            {
                OnProjectSaved(location);
                IsDirty = false;
            };
            _projectController.ProjectSavingAs += (sender, location) => OnProjectSaving(location);
            _projectController.ProjectSavedAs += (sender, location) =>
            {
                OnProjectSaved(location);
                IsDirty = false;
            };
            // Loading leaves the dirty flag as it is, while opening clears it after the hook.
            _projectController.ProjectLoaded += (sender, e) => OnProjectLoaded();
            _projectController.ProjectOpened += (sender, e) =>
            {
                OnProjectOpened();
                IsDirty = false;
            };
            _projectController.ProjectClosed += (sender, e) => OnProjectClosed();

            // Automatically register all data services of all initially loaded tools
            foreach (var tool in _toolManager.FunctionToolMonitors.Values.Where(monitor => monitor.Instance != null).Select(monitor =>monitor.Instance))
            {
                RegisterHandleSaveRequired(tool);
            }
            _toolManager.DeviceToolInitialized += (sender, e) => OnDeviceToolInitialized(e.Tool);
            _toolManager.FunctionToolInitialized += (sender, e) => OnFunctionToolInitialized(e.Tool);
            _toolManager.DeviceToolRemoving += (sender, e) => OnDeviceToolRemoving(e.Tool);

            _toolManager.FunctionToolRemoving += (sender, e) => OnFunctionToolRemoving(e.Tool);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Null while no project is loaded, so callers that dereference it need a loaded project.
        /// </summary>
        protected Project CurrentInnerProject => _projectController.CurrentProjectLoaded ? _projectController.CurrentProject : null;

        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                // Unchanged values return early, so PropertyChanged fires only on a real change.
                if (value == _isDirty)
                {
                    return;
                }
                _isDirty = value;
                if (CurrentInnerProject != null)
                {
                    // Keeps the project's own flag in step with this manager's flag.
                    CurrentInnerProject.IsDirty = value;
                }
                OnPropertyChanged();
            }
        }

        protected ToolManager ToolManager => _toolManager;
        protected Dictionary<ITool, IToolDataService> DataServiceToolMapping => _dataServiceToolMapping;
        #endregion

        #region Methods
        protected void RegisterHandleSaveRequired(ITool tool)
        {
            // Blocks on the asynchronous service lookup; tools without a data service are not
            // registered.
            var dataService = tool.GetServiceAsync<IToolDataService>().Result;
            if (dataService != null)
            {
                // Add throws if the tool is already registered, so each tool may be registered
                // once until it is unregistered.
                _dataServiceToolMapping.Add(tool, dataService);
                dataService.IsSaveRequiredChanged += OnDataServiceSaveRequiredChanged;
                if (dataService.IsSaveRequired)
                {
                    // A service that already needs saving marks the project dirty at once;
                    // registering never clears the flag.
                    IsDirty = true;
                }
            }
        }

        protected void UnregisterSaveRequired(ITool tool)
        {
            IToolDataService dataService;
            if (_dataServiceToolMapping.TryGetValue(tool, out dataService))
            {
                // The handler is detached before the entry is removed; an unknown tool is ignored.
                dataService.IsSaveRequiredChanged -= OnDataServiceSaveRequiredChanged;
                _dataServiceToolMapping.Remove(tool);
            }
        }

        protected virtual void OnDataServiceSaveRequiredChanged(object sender, SaveRequiredEventArgs e)
        {
            // Re-evaluates over all services, so one service becoming clean leaves the flag set
            // while another still needs saving.
            IsDirty = EvaluateIsDirty();
        }

        protected virtual bool EvaluateIsDirty()
        {
            return _dataServiceToolMapping.Values.Any(dataService => dataService.IsSaveRequired);
        }

        protected virtual void OnFunctionToolInitialized(ITool tool)
        {
        }

        protected virtual void OnDeviceToolInitialized(ITool tool)
        {
        }

        protected virtual void OnFunctionToolRemoving(ITool tool)
        {
        }

        protected virtual void OnDeviceToolRemoving(ITool tool)
        {
        }

        protected virtual void OnProjectLoaded()
        {
        }

        protected virtual void OnProjectOpened()
        {
        }

        protected virtual void OnProjectSaving(Uri location)
        {
        }

        protected virtual void OnProjectSaved(Uri location)
        {
        }

        protected virtual void OnProjectClosed()
        {
        }

        protected void DeleteObsoleteDataSets(ToolDataTransaction transaction, Guid toolIdentifier, Guid instanceIdentifier)
        {
            // Instance- and tool-scoped sets are removed from their element if it exists and
            // skipped if not; project-scoped sets are removed from the project, which must then be
            // loaded.
            foreach (var dataSetIdentifier in transaction.DataSetsToDelete)
            {
                if (dataSetIdentifier.DataScope != DataScope.Project)
                {
                    var projectElement = GetProjectElementOrDefault(toolIdentifier, instanceIdentifier, dataSetIdentifier.DataScope);

                    projectElement?.RemoveResource(dataSetIdentifier.Identifier);
                }
                else
                {
                    CurrentInnerProject.RemoveResource(dataSetIdentifier.Identifier);
                }
            }
        }

        protected void UpdateDataSets(ToolDataTransaction transaction, Guid toolIdentifier, Guid instanceIdentifier)
        {
            // For each data set the target resource is found or created, its metadata is replaced
            // wholesale, its stream function is overwritten and its owner GUID set.
            foreach (var dataSet in transaction.DataSetsToPersist)
            {
                // Instance and tool scopes resolve to an element, created if missing; the project
                // scope gives null and is handled by the else branch.
                var projectElement = dataSet.DataScope != DataScope.Project
                    ? GetOrCreateProjectElement(toolIdentifier, instanceIdentifier, dataSet.DataScope)
                    : null;

                ResourceElement resourceElement = null;

                if (projectElement != null)
                {
                    var existingResource = projectElement.ResourceProvider.Resources.FirstOrDefault(d => d.Key == dataSet.Identifier);

                    if (existingResource == null)
                    {
                        existingResource = projectElement.AddResource(dataSet.Identifier, dataSet.CreateDataStream);
                    }

                    resourceElement = existingResource;
                }
                else
                {
                    if (dataSet.DataScope == DataScope.Project)
                    {
                        var existingResource = CurrentInnerProject.ResourceProvider.Resources.FirstOrDefault(r => r.Key == dataSet.Identifier);

                        if (existingResource == null)
                        {
                            existingResource = CurrentInnerProject.AddResource(dataSet.Identifier, dataSet.CreateDataStream);
                        }

                        resourceElement = existingResource;
                    }
                }

                // first delete all metadata of existing element
                if (resourceElement.Metadata != null)
                {
                    // The keys are copied to an array first so that removing entries does not
                    // change the collection being enumerated.
                    var keysToRemove = resourceElement.Metadata.Keys.ToArray();

                    foreach (var key in keysToRemove)
                    {
                        resourceElement.RemoveMetadataEntry(key);
                    }
                }

                // then add given metadata
                if (dataSet.Metadata != null)
                {
                    foreach (var metadata in dataSet.Metadata)
                    {
                        resourceElement.AddMetadataEntry(metadata.Key, metadata.Value);
                    }
                }
                // overwrite content
                resourceElement.SetDataStreamFunction(dataSet.CreateDataStream);

                // set owner guid
                resourceElement.OwnerGuid = (projectElement is Zallevia.ProjectModel.Core.Tool ? toolIdentifier : instanceIdentifier);
            }
        }

        /// <summary>
        /// Wraps each resource of the element as a ToolDataSet tagged with the scope and target
        /// GUID, copying its metadata into a list, and returns the service's load task without
        /// awaiting it.
        /// </summary>
        protected static Task LoadDataAsync(IToolDataService dataService, DataScope dataScope, ProjectElement projectElement, Guid targetGuid)
        {
            var dataSets = new List<IDataSet>();

            foreach (var resourceElement in projectElement.ResourceProvider.Resources)
            {
                var dataSet = new ToolDataSet(resourceElement)
                {
                    DataScope = dataScope,
                    TargetGuid = targetGuid,
                    Metadata = resourceElement.Metadata?.Select(metadata => new KeyValuePair<string, string>(metadata.Key, metadata.Value)).ToList()
                };

                dataSets.Add(dataSet);
            }

            return dataService.LoadAsync(dataSets);
        }

        /// <summary>
        /// Instance scope finds the component by instance GUID and otherwise adds one; tool scope
        /// finds the tool by GUID and otherwise adds one with the instance GUID string as first
        /// argument; project scope gives null; any other scope throws.
        /// </summary>
        private ProjectElement GetOrCreateProjectElement(Guid toolIdentifier, Guid instanceIdentifier, DataScope dataScope)
        {
            ProjectElement projectElement = null;

            switch (dataScope)
            {
                case DataScope.Instance:
                    {
                        projectElement =
                            CurrentInnerProject.Components.FirstOrDefault(c => c.InstanceGuid == instanceIdentifier)
                            ?? CurrentInnerProject.AddComponent(instanceIdentifier, toolIdentifier);

                        break;
                    }
                case DataScope.Tool:
                    {
                        projectElement =
                           CurrentInnerProject.Tools.FirstOrDefault(t => t.Guid == toolIdentifier)
                           ?? CurrentInnerProject.AddTool(instanceIdentifier.ToString(), toolIdentifier);

                        break;
                    }
                case DataScope.Project:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return projectElement;
        }

        /// <summary>
        /// Same lookup as GetOrCreateProjectElement but never adds anything, so a missing element
        /// gives null.
        /// </summary>
        private ProjectElement GetProjectElementOrDefault(Guid toolIdentifier, Guid instanceIdentifier, DataScope dataScope)
        {
            ProjectElement projectElement = null;

            switch (dataScope)
            {
                case DataScope.Instance:
                    {
                        projectElement = CurrentInnerProject.Components.FirstOrDefault(c => c.InstanceGuid == instanceIdentifier);

                        break;
                    }
                case DataScope.Tool:
                    {
                        projectElement = CurrentInnerProject.Tools.FirstOrDefault(t => t.Guid == toolIdentifier);

                        break;
                    }
                case DataScope.Project:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return projectElement;
        }
        #endregion

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
