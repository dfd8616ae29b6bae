/*
 * Keeps one dirty flag for the current project by combining the project's own IsDirty with the
 * IsSaveRequired flag of every registered tool data service, and raises IsDirtyChanged and
 * PropertyChanged only when that combined value flips. The constructor wires the project
 * controller's lifecycle events and the tool manager's tool events to virtual hooks that derived
 * managers override. After save, save-as, open and close it also refreshes the flag and the
 * ProjectName notification. Data services are tracked per tool in a dictionary guarded by one
 * lock, and helper methods move tool data sets between tool transactions and project, component or
 * tool resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModel.Core.Resources;
using Zallevia.ToolData.Contract;
using Zallevia.ToolManagement;

using Zallevia.ToolSuite.Core.Annotations;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Threading;

using Log = Zallevia.ToolSuite.Core.Log;

namespace Zallevia.ToolSuite.Core.Managers.Project
{
    using Project = Zallevia.ProjectModel.Core.Project;
    using Tool = Zallevia.ProjectModel.Core.Tool;

    public abstract class ProjectManagerBase
    {
        /// <summary>
        /// GetCurrentMethod runs in the static initializer of this class, so the logger is tagged
        /// with ProjectManagerBase even when a derived manager writes to it.
        /// </summary>
        protected static readonly Log _logger = new Log(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IToolManager _toolManager;
        private readonly ProjectController _projectController;
        /// <summary>
        /// Maps each registered tool to its data service; read and written only under _syncRoot,
        /// and EvaluateIsDirty scans its values.
        /// </summary>
        private readonly Dictionary<Zallevia.Tool.Contract.ITool, IToolDataService> _dataServiceToolMapping = new Dictionary<Zallevia.Tool.Contract.ITool, IToolDataService>();
        private readonly object _syncRoot = new object();
        /// <summary>
        /// Last combined dirty value; RefreshIsDirty compares against it so the change events fire
        /// only on a real transition.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Raised from RefreshIsDirty only when the combined value changes, carrying the new value.
        /// </summary>
        public event EventHandler<IsDirtyChangedEventArgs> IsDirtyChanged;

        protected ProjectManagerBase(ProjectController projectController, IToolManager toolManager)
        {
            _projectController = projectController;
            _toolManager = toolManager;

            // Save and save-as share the same before and after hooks, so derived classes see one
            // code path for both.
            _projectController.ProjectSaving += (sender, location) => OnProjectSaving(location);
            _projectController.ProjectSaved += (sender, location) => {
                _logger.Info("OnProjectSaved start");
                OnProjectSaved(location);
                RefreshIsDirty();
                OnPropertyChanged(nameof(ProjectName));
                _logger.Info("OnProjectSaved end");
            };
            _projectController.ProjectSavingAs += (sender, location) => OnProjectSaving(location);
            _projectController.ProjectSavedAs += (sender, location) => {
                OnProjectSaved(location);
                RefreshIsDirty();
                OnPropertyChanged(nameof(ProjectName));
            };
            _projectController.ProjectLoaded += (sender, e) => OnProjectLoaded();
            _projectController.ProjectOpened += (sender, e) => {
                OnProjectOpened();
                RefreshIsDirty();
                OnPropertyChanged(nameof(ProjectName));
            };
            _projectController.ProjectArchivingAs += (sender, location) => OnProjectArchiving(location);
            _projectController.ProjectArchivedAs += (sender, location) => OnProjectArchived(location);
            _projectController.ProjectDearchived += (sender, location) => OnProjectDearchived(location);
            _projectController.IsDirtyChanged += ProjectControllerOnIsDirtyChanged;
            _projectController.ProjectClosed += (sender, e) => {
                OnProjectClosed();
                OnPropertyChanged(nameof(ProjectName));
            };

            // Only tools whose monitor already holds an instance are registered here; tools
            // initialized later reach only the OnFunctionToolInitialized and
            // OnDeviceToolInitialized hooks, which do nothing in this class. Registration calls
            // RefreshIsDirty and thus the virtual EvaluateIsDirty before any derived constructor
            // body has run.
            foreach (var tool in _toolManager.FunctionToolMonitors
                .Where(monitor => monitor.Instance != null)
                .Select(monitor => monitor.Instance))
            {
                RegisterHandleSaveRequired(tool);
            }

            _toolManager.DeviceToolInitialized += (sender, e) => OnDeviceToolInitialized(e.Tool);
            _toolManager.FunctionToolInitialized += (sender, e) => OnFunctionToolInitialized(e.Tool);
            _toolManager.DeviceToolRemoving += (sender, e) => OnDeviceToolRemoving(e.Tool);
            _toolManager.FunctionToolRemoving += (sender, e) => OnFunctionToolRemoving(e.Tool);
        }

        private void ProjectControllerOnIsDirtyChanged(object sender, IsDirtyChangedEventArgs e) =>
            RefreshIsDirty();

        /// <summary>
        /// Returns null while the controller reports no loaded project, so the resource helpers
        /// that dereference it require a loaded project.
        /// </summary>
        protected Project CurrentInnerProject
        {
            get
            {
                if (!_projectController.CurrentProjectLoaded)
                {
                    return null;
                }

                return _projectController.CurrentProject;
            }
        }

        /// <summary>
        /// Empty string, not null, when no project is loaded.
        /// </summary>
        public string ProjectName => CurrentInnerProject?.Name ?? string.Empty;

        public bool IsDirty { get => _isDirty; }

        protected IToolManager ToolManager => _toolManager;

        /// <summary>
        /// Evaluates and stores the flag under the lock, but raises IsDirtyChanged and
        /// PropertyChanged after leaving it, so handlers run without holding _syncRoot. Example:
        /// flag false, a data service starts requiring save, evaluation yields true and both events
        /// fire once; a second call with no change returns early and fires nothing.
        /// </summary>
        public void RefreshIsDirty()
        {
            bool isDirty;
            lock (_syncRoot)
            {
                isDirty = EvaluateIsDirty();
                if (isDirty == _isDirty)
                    return;

                _isDirty = isDirty;
            }

            {
                _logger.Debug(() => $"IsDirty = {isDirty}");
            }

            IsDirtyChanged?.Invoke(this, new IsDirtyChangedEventArgs(isDirty));
            OnPropertyChanged(nameof(IsDirty));
        }

        /// <summary>
        /// Lookup under the lock; returns false for tools never registered or already unregistered.
        /// </summary>
        protected bool TryGetDataService(Zallevia.Tool.Contract.ITool tool, out IToolDataService dataService)
        {
            lock (_syncRoot)
            {
                return _dataServiceToolMapping.TryGetValue(tool, out dataService);
            }
        }

        /// <summary>
        /// Tools whose data service is null are skipped without any effect. Dictionary.Add throws
        /// ArgumentException if the same tool is registered twice, before the event handler is
        /// attached.
        /// </summary>
        protected void RegisterHandleSaveRequired(Zallevia.Tool.Contract.ITool tool)
        {
            var dataService = tool.GetServiceAsync<IToolDataService>().ResultEx();
            if (dataService != null)
            {
                lock (_syncRoot)
                {
                    {
                        _logger.Debug(() => $"Adding data service of tool {tool.GetHashCode()}");
                    }
                    _dataServiceToolMapping.Add(tool, dataService);
                }
                // Subscribing happens outside the lock; the refresh that follows folds the new
                // service's current IsSaveRequired into the flag.
                dataService.IsSaveRequiredChanged += OnDataServiceSaveRequiredChanged;
                RefreshIsDirty();
            }
        }

        /// <summary>
        /// Unknown tools are ignored, yet the flag is still re-evaluated afterwards.
        /// </summary>
        protected void UnregisterSaveRequired(Zallevia.Tool.Contract.ITool tool)
        {
            lock (_syncRoot)
            {
                if (_dataServiceToolMapping.TryGetValue(tool, out var dataService))
                {
                    {
                        _logger.Debug(() => $"Removing data service of tool {tool.GetHashCode()}");
                    }
                    dataService.IsSaveRequiredChanged -= OnDataServiceSaveRequiredChanged;
                    _dataServiceToolMapping.Remove(tool);
                }
            }
            RefreshIsDirty();
        }

        protected virtual void OnDataServiceSaveRequiredChanged(object sender, SaveRequiredEventArgs e) =>
            RefreshIsDirty();

        /// <summary>
        /// True when any registered service requires save or the loaded project is dirty; false
        /// with no services and no project. The lock is taken again when called from
        /// RefreshIsDirty, which the reentrant Monitor lock allows, and overrides run inside that
        /// outer lock.
        /// </summary>
        protected virtual bool EvaluateIsDirty()
        {
            bool retVal;
            lock (_syncRoot)
            {
                retVal = _dataServiceToolMapping.Values.Any(dataService => dataService.IsSaveRequired);
            }

            return retVal || CurrentInnerProject?.IsDirty == true;
        }

        protected virtual void OnFunctionToolInitialized(Zallevia.Tool.Contract.ITool tool)
        {
        }

        protected virtual void OnDeviceToolInitialized(Zallevia.Tool.Contract.ITool tool)
        {
        }

        protected virtual void OnFunctionToolRemoving(Zallevia.Tool.Contract.ITool tool)
        {
        }

        protected virtual void OnDeviceToolRemoving(Zallevia.Tool.Contract.ITool tool)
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

        protected virtual void OnProjectArchiving(Uri location)
        {
        }

        protected virtual void OnProjectArchived(Uri location)
        {
        }

        protected virtual void OnProjectDearchived(Uri location)
        {
        }

        /// <summary>
        /// Requires a loaded project. For component or tool scope the element is only looked up, so
        /// a data set whose element does not exist is skipped rather than created.
        /// </summary>
        protected void DeleteObsoleteDataSets(ToolDataTransaction transaction, Guid toolIdentifier, Guid instanceIdentifier)
        {
            foreach (IDataSetIdentifier dataSetToDelete in transaction.DataSetsToDelete)
            {
                if (dataSetToDelete.DataScope != DataScope.Project)
                {
                    var projectElement = GetProjectElementOrDefault(toolIdentifier, instanceIdentifier, dataSetToDelete.DataScope);

                    projectElement?.RemoveResource(dataSetToDelete.Identifier);
                }
                else
                {
                    this.CurrentInnerProject.RemoveResource(dataSetToDelete.Identifier);
                }
            }
        }

        /// <summary>
        /// For each data set, finds or creates the resource on the component, tool or project,
        /// replaces its metadata wholesale and rebinds its stream function. Example: resource
        /// metadata {a:1, b:2} and data set metadata {b:3} leave {b:3}; null data set metadata
        /// leaves it empty.
        /// </summary>
        protected void UpdateDataSets(ToolDataTransaction transaction, Guid toolIdentifier, Guid instanceIdentifier)
        {
            foreach (var dataSet in transaction.DataSetsToPersist)
            {
                // Non-project scopes go through GetOrCreateProjectElement, which either returns an
                // element or throws, so resource is non-null by the metadata step.
                var projectElement = dataSet.DataScope == DataScope.Project ? null : GetOrCreateProjectElement(toolIdentifier, instanceIdentifier, dataSet.DataScope);
                ResourceElement resource = null;
                if (projectElement != null)
                {
                    var resourceElement = projectElement.ResourceProvider.Resources.FirstOrDefault(r => r.Key == dataSet.Identifier);
                    if (resourceElement == null)
                    {
                        resourceElement = projectElement.AddResource(dataSet.Identifier, dataSet.CreateDataStream);
                    }

                    resource = resourceElement;
                }
                else if (dataSet.DataScope == DataScope.Project)
                {
                    var resourceElement = CurrentInnerProject.ResourceProvider.Resources.FirstOrDefault(r => r.Key == dataSet.Identifier);
                    if (resourceElement == null)
                    {
                        resourceElement = CurrentInnerProject.AddResource(dataSet.Identifier, dataSet.CreateDataStream);
                    }
                    resource = resourceElement;
                }

                if (resource.Metadata != null)
                {
                    // ToArray snapshots the keys because removing entries while enumerating the
                    // live key collection would throw.
                    foreach (var key in resource.Metadata.Keys.ToArray())
                    {
                        resource.RemoveMetadataEntry(key);
                    }
                }

                if (dataSet.Metadata != null)
                {
                    foreach (KeyValuePair<string, string> pair in dataSet.Metadata)
                    {
                        resource.AddMetadataEntry(pair.Key, pair.Value);
                    }
                }

                resource.SetDataStreamFunction(dataSet.CreateDataStream);
                // Resources on a tool element are owned by the tool GUID; component and
                // project-scoped resources get the instance GUID, since projectElement is null for
                // project scope.
                resource.OwnerGuid = projectElement is Tool ? toolIdentifier : instanceIdentifier;
            }
        }

        /// <summary>
        /// Wraps every resource of the element as a data set, hands them to the data service in one
        /// LoadAsync call and returns them; with no resources LoadAsync is not called and an empty
        /// list comes back.
        /// </summary>
        protected static async Task<IEnumerable<IDataSet>> LoadDataAsync(
            IToolDataService dataService,
            DataScope dataScope,
            ProjectElement projectElement,
            Guid targetGuid)
        {
            // The snapshot is needed because the catch branch below removes resources from the
            // same element while the list is being projected.
            var resources = projectElement.ResourceProvider.Resources.ToList();

            var dataSets = resources
                .Select(resource =>
                {
                    try
                    {
                        return new ResourceDataSet(resource, null, targetGuid, dataScope, saveLoadRoute: true);
                    }
                    catch (FileNotFoundException e) 
                    {
                        // The lowercased name is matched against the string form of the tool GUID
                        // constant, while the extension test uses the original name and is
                        // case-sensitive; any other missing file rethrows and aborts the whole
                        // load.
                        var lower = e.FileName.ToLower();
                        //Date 28.5.2021  Reason : In project migration, Started actvie projects merge and also project open post project migration and  
                        //code generation is not re executed, so the babies old project component compileinfo is not available and save/save as now gives FileNotFoundException  
                        //Workaround: incase of codesys compile info file not found exception , skip the exception which helps rest of open and save functionality
                        if(lower.Contains(ToolSuiteConstants.ToolGuid.CodeSys.ToString()) && e.FileName.EndsWith(".compileinfo"))
                        {
                            projectElement.RemoveResource(resource.Key);
                            // Null entries are filtered out just below, so a removed resource
                            // yields no data set.
                            return null;
                        }
                        else
                        {
                            throw;
                        }                        
                    }
                })
                .Where(ds => ds != null)
                .Cast<IDataSet>()
                .ToList();

            if (dataSets.Any())
            {
                await dataService.LoadAsync(dataSets);
            }
            
            return dataSets;
        }

        /// <summary>
        /// Instance scope finds the component by instance GUID or adds one for the instance and
        /// tool; tool scope finds the tool by tool GUID or adds one named by the instance GUID
        /// string. Project scope returns null, and any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private ProjectElement GetOrCreateProjectElement(Guid toolIdentifier, Guid instanceIdentifier, DataScope dataScope)
        {
            ProjectElement result = null;
            switch (dataScope)
            {
                case DataScope.Instance:
                    result =
                        CurrentInnerProject.Components.FirstOrDefault(c => c.InstanceGuid == instanceIdentifier) ??
                        (ProjectElement)CurrentInnerProject.AddComponent(instanceIdentifier, toolIdentifier);
                    break;
                case DataScope.Tool:
                    result =
                        CurrentInnerProject.Tools.FirstOrDefault(t => t.Guid == toolIdentifier) ??
                        (ProjectElement)CurrentInnerProject.AddTool(instanceIdentifier.ToString(), toolIdentifier);
                    break;
                case DataScope.Project:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return result;
        }

        /// <summary>
        /// Same lookups as GetOrCreateProjectElement without adding anything, so a missing element
        /// yields null.
        /// </summary>
        private ProjectElement GetProjectElementOrDefault(Guid toolIdentifier, Guid instanceIdentifier, DataScope dataScope)
        {
            ProjectElement result = null;
            switch (dataScope)
            {
                case DataScope.Instance:
                    result = CurrentInnerProject.Components.FirstOrDefault(c => c.InstanceGuid == instanceIdentifier);
                    break;
                case DataScope.Tool:
                    result = CurrentInnerProject.Tools.FirstOrDefault(t => t.Guid == toolIdentifier);
                    break;
                case DataScope.Project:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return result;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling member's name when no argument is given; callers
        /// in this class pass nameof explicitly.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
