/*
 * Keeps the inner project model (CurrentInnerProject) and the suite's ToolSuiteProject component
 * graph in step, and loads or saves tool and component data when the project lifecycle hooks fire.
 * Opening resets the data services of function tools that have no project file. It then loads each
 * stored tool file, restores the graph from the "ToolSuiteProject" resource and loads device data
 * per component, keeping the returned data sets until the next save, archive, open or close.
 * Saving and archiving write version metadata, drop inner components missing from the graph, save
 * component data and then function tool data. Every hook runs its work on the data model runner
 * and waits for it with WaitEx.
 */
#nullable enable
namespace Zallevia.ToolSuite.Core.Managers.Project
{
    using Common.Contract;
    using Codesys.ExtensionMethods;
    using ComponentData;
    using Connection.Contract;
    using CoDeSys.Contract;
    using Constants;
    using Data;
    using Data.Packages;
    using Exceptions;
    using FirmwareAdapter;
    using Graph;
    using log4net;
    using ProjectModel.Core;
    using ProjectModel.Core.Resources;
    using Managers.Component;
    using Connection;
    using SuiteUI.WPF.Contract;
    using Tool.Contract;
    using ToolData.Contract;
    using ToolManagement;
    using Engt.Contract;
    using Winforms;
    using Zallevia.Plugin.Contract;
    using Newtonsoft.Json;
    using Plugin.Contract.Communication;
    using ProjectManagement;
    using SDK;
    using SDK.Threading;
    using Settings;
    using Zallevia.Plugin.Contract.Metadata;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using Resources;

    public class ProjectManager : ProjectManagerBase
    {
        /// <summary>
        /// Backing field for CurrentProject; only the property setter assigns it, because the
        /// setter also moves the event subscriptions.
        /// </summary>
        private ToolSuiteProject? _currentProject = null;
        private readonly ComponentManager _componentManager;
        private readonly SynchronizedTaskRunner _dataModelRunner;
        /// <summary>
        /// Supplies the ProjectController, UpdateManager and CodesysManager used by archiving and
        /// version metadata.
        /// </summary>
        private readonly SystemInstancesBase _systemInstances;
        /// <summary>
        /// Holds a DataServiceProxy for each stored tool file that had no live tool instance at
        /// open. Each entry is saved with Guid.Empty as instance guid on every save or archive, and
        /// the list is emptied on close.
        /// </summary>
        private readonly List<(Guid ComponentGuid, IToolDataService ToolDataService)> _functionToolData = new List<(Guid, IToolDataService)>();

        /// <summary>
        /// Data sets returned by the load tasks of the last open; they are disposed before the next
        /// save, archive or open and on close.
        /// </summary>
        private IDataSet[]? _loadedDataSets = null;

        // Constants ==========================================================
        private const string VERSIONSMETADATAKEY = "Versions";
        /// <summary>
        /// The system versions entry is replaced on every save, while the Versions entry only
        /// accumulates new versions.
        /// </summary>
        private const string SYSTEMVERSIONSMETADATAKEY = "SystemVersions";
        /// <summary>
        /// Removed on every save, and written back only when CodeSys is available and reports at
        /// least one installed package.
        /// </summary>
        private const string CODESYSPACKAGESMETADATAKEY = "InstalledCodesysPackages";

        /// <summary>
        /// When set, opening loads the stored graph into a separate ToolSuiteProject and passes it
        /// together with the fresh CurrentProject, so the delegate decides what ends up in
        /// CurrentProject. It is awaited synchronously with Wait.
        /// </summary>
        public Func<ToolSuiteProject, ToolSuiteProject, Task>? CustomProjectLoadDelegate { get; set; } = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectManager"/> class.
        /// </summary>
        /// <param name="projectController"> The ProjectController.</param>
        /// <param name="componentManager"> The ComponentManager.</param>
        /// <param name="systemInstances"> The SystemInstances.</param>
        public ProjectManager(ProjectController projectController, ComponentManager componentManager, SystemInstancesBase systemInstances)
            : base(projectController, componentManager.ToolManager)
        {
            this._componentManager = componentManager;
            // The runner is taken from the shared system instances, so lifecycle work here is
            // queued on the same runner the rest of the data model uses.
            this._dataModelRunner = systemInstances.DataModelRunner;
            this._systemInstances = systemInstances;
        }

        /// <summary>
        /// Gets the current graph.
        /// </summary>
        public ToolSuiteProject? CurrentProject
        {
            get => this._currentProject;
            private set
            {
                // Assigning the same project again returns early, so handlers are not attached
                // twice and no change notification is raised.
                if (value == this._currentProject)
                {
                    return;
                }

                // Detaches the old graph first, so a closed project's vertex events can no longer
                // add or remove inner components.
                if (this._currentProject != null)
                {
                    this._currentProject.PropertyChanged -= this.CurrentProject_PropertyChanged;
                    this._currentProject.ComponentGraph.VertexAdded -= this.ComponentGraph_VertexAdded;
                    this._currentProject.ComponentGraph.VertexRemoved -= this.ComponentGraph_VertexRemoved;
                }

                this._currentProject = value;

                if (this._currentProject != null)
                {
                    this._currentProject.PropertyChanged += this.CurrentProject_PropertyChanged;
                    this._currentProject.ComponentGraph.VertexAdded += this.ComponentGraph_VertexAdded;
                    this._currentProject.ComponentGraph.VertexRemoved += this.ComponentGraph_VertexRemoved;
                }

                // Also called with null on close, so the component manager never keeps a project
                // that is no longer current.
                this._componentManager.SetCurrentProject(this._currentProject);
                this.OnPropertyChanged(nameof(this.CurrentProject));
            }
        }

        // event and delegate declaration =====================================

        /// <summary>
        /// The event raised when the project is saved.
        /// </summary>
        public event EventHandler<Uri>? ToolSuiteProjectSaving;

        /// <summary>
        /// The event raised when the project is closed.
        /// </summary>
        public event EventHandler<Guid>? ToolSuiteProjectClosing;

        /// <summary>
        /// The event raised when the project is closed.
        /// </summary>
        public event EventHandler<Guid>? ToolSuiteProjectClosed;

        /// <summary>
        /// The event raised when the project is opened.
        /// </summary>
        public event EventHandler? ToolSuiteProjectOpened;

        // override methods ===================================================

        private void ComponentGraph_VertexRemoved(SuiteComponent vertex)
        {
            // Matches the vertex to an inner component by InstanceGuid. If none matches, nothing
            // is removed; otherwise the metadata entry keyed by the vertex id string is dropped as
            // well.
            var component = this.CurrentInnerProject!.Components.FirstOrDefault(c => c.InstanceGuid == vertex.Id);
            if (component != null)
            {
                this.CurrentInnerProject.RemoveComponent(component);
                if (this.CurrentInnerProject.Metadata.ContainsKey(vertex.Id.ToString()))
                {
                    this.CurrentInnerProject.RemoveMetadataEntry(vertex.Id.ToString());
                }
            }
        }

        private void ComponentGraph_VertexAdded(SuiteComponent vertex)
        {
            // Adds an inner component only when no existing one has the vertex id as InstanceGuid,
            // so a vertex for a component that is already stored does not create a duplicate.
            if (this.CurrentInnerProject!.Components.All(c => c.InstanceGuid != vertex.Id))
            {
                this.CurrentInnerProject.AddComponent(vertex.Id, vertex.ToolGuid);
            }
        }

        /// <summary>
        /// Reloads the function tool's <see cref="IToolDataService"/> with data from the current file (if specified).
        /// </summary>
        public async Task ReloadFunctionToolAsync(ITool tool)
        {
            // Without an open inner project there is nothing to load or reset.
            if (this.CurrentInnerProject == null)
            {
                return;
            }

            // Single throws when the tool has no monitor or more than one.
            var toolMonitor = this.ToolManager.FunctionToolMonitors.Single(m => m.Instance == tool);
            var toolGuid = toolMonitor.Token.Manifest.ToolGuid;
            var projectTool = this.CurrentInnerProject.Tools.FirstOrDefault(t => t.Guid == toolGuid);

            // A tool without a data service is left untouched.
            if (this.TryGetDataService(tool, out var dataService))
            {
                if (dataService is IToolDataService1 dataService1)
                {
                    dataService1.SetProjectName(this.CurrentInnerProject.Name);
                }

                if (projectTool != null) // must be != null to ensure file has been loaded
                {
                    // The data sets returned by this load are not added to _loadedDataSets.
                    await LoadDataAsync(dataService, DataScope.Project, projectTool, projectTool.Guid);
                }
                else
                {
                    // With no stored file for this tool, its data service is reset instead of
                    // keeping data from before.
                    await dataService.ResetAsync();
                }
            }
        }

        private void CurrentProject_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only the IsDirty property triggers a refresh; other property changes of the graph
            // are ignored.
            if (e.PropertyName == "IsDirty")
            {
                this.RefreshIsDirty();
            }
        }

        /// <summary>
        /// Evaluates whether the project or the current graph has unsaved changes.
        /// </summary>
        protected override bool EvaluateIsDirty()
        {
            // The base state is checked first; the graph's own IsDirty flag only matters when the
            // base reports no changes, and a missing graph counts as clean.
            if (base.EvaluateIsDirty())
            {
                return true;
            }

            return this.CurrentProject?.IsDirty ?? false;
        }

        /// <summary>
        /// Called after a function tool was initialized.
        /// </summary>
        protected override void OnFunctionToolInitialized(ITool tool)
        {
            base.OnFunctionToolInitialized(tool);
            // Paired with UnregisterSaveRequired in OnFunctionToolRemoving, so each registration
            // is undone when the tool goes away.
            this.RegisterHandleSaveRequired(tool);
        }

        /// <summary>
        /// Called before a function tool is removed.
        /// </summary>
        protected override void OnFunctionToolRemoving(ITool tool)
        {
            base.OnFunctionToolRemoving(tool);
            this.UnregisterSaveRequired(tool);
        }

        /// <summary>
        /// Called after a project opened.
        /// </summary>
        protected override void OnProjectOpened()
        {
            base.OnProjectOpened();

            // The whole open runs as one job on the data model runner, and WaitEx makes this hook
            // wait for it before returning.
            _dataModelRunner.Run(async () =>
            {
                // CurrentProject is expected to be null here because closing clears it. The
                // condition is only logged, and the open goes on and replaces the project.
                if (CurrentProject != null)
                {
                    _logger.Error(() => "Assertion error (CurrentProject != null) in ProjectManager.OnProjectOpened.\n" + _logger.GetStackTrace());
                }

                _logger.Debug("Opening Project");

                var tasks = new List<Task>();
                var loadTasks = new List<Task<IEnumerable<IDataSet>>>();

                var exceptions = new List<Exception>();

                try
                {
                    // Guids of the tools that have a file in this project; only tools outside this
                    // set are reset below.
                    var resetableToolGuids = this.CurrentInnerProject!.Tools.Select(t => t.Guid).ToHashSet();
                    foreach (var monitor in this.ToolManager.FunctionToolMonitors)
                    {
                        if (monitor.Instance != null && this.TryGetDataService(monitor.Instance, out var toolDataService))
                        {
                            if (toolDataService is IToolDataService1 toolDataService1)
                            {
                                toolDataService1.SetProjectName(this.CurrentInnerProject!.Name);
                            }

                            // Example: tools A and B are loaded and the project only stores a file
                            // for A. B is reset here, and A is loaded in the next loop.
                            if (!resetableToolGuids.Contains(monitor.Token.Manifest.ToolGuid))
                            {
                                // not all tools must have a project file
                                tasks.Add(toolDataService.ResetAsync());
                            }
                        }
                    }
                    // All resets finish before any load starts, so a reset cannot overwrite
                    // freshly loaded data.
                    await Task.WhenAll(tasks.ToArray());

                    // A stored file whose tool has no live instance or no data service is loaded
                    // into a DataServiceProxy. That proxy is remembered, so its data is written
                    // back unchanged on the next save.
                    foreach (var tool in this.CurrentInnerProject!.Tools)
                    {
                        var instance = this.ToolManager.GetFunctionTool(tool.Guid);
                        if (instance != null && this.TryGetDataService(instance, out var toolDataService))
                        {
                            loadTasks.Add(LoadDataAsync(toolDataService, DataScope.Project, tool, tool.Guid));
                        }
                        else
                        {
                            toolDataService = new DataServiceProxy();
                            loadTasks.Add(LoadDataAsync(toolDataService, DataScope.Project, tool, tool.Guid));
                            _functionToolData.Add((tool.Guid, toolDataService));
                        }
                    }

                    // Assigned through the setter before the stored graph is loaded, so the vertex
                    // and property handlers are already attached to the new graph.
                    this.CurrentProject = new ToolSuiteProject();
                    this.RefreshIsDirty();

                    // The graph is stored as the resource keyed "ToolSuiteProject"; if that
                    // resource is missing, the new graph stays empty.
                    ResourceElement? projectData = this.CurrentInnerProject!.ResourceProvider.Resources.FirstOrDefault(item => item.Key == "ToolSuiteProject");
                    if (projectData != null)
                    {
                        using var stream = projectData.CreateDataStream();
                        if (CustomProjectLoadDelegate != null)
                        {
                            var project = new ToolSuiteProject();
                            project.Load(stream);

                            // Wait blocks the runner job until the delegate has filled
                            // CurrentProject.
                            CustomProjectLoadDelegate(project, this.CurrentProject).Wait();
                        }
                        else
                        {
                            this.CurrentProject.Load(stream);
                        }
                    }

                    this._componentManager.SetProjectName(this.CurrentInnerProject!.Name);

                    // Device data is loaded only for inner components that have a vertex with the
                    // same id in the graph; others are skipped without error.
                    foreach (var component in this.CurrentInnerProject.Components)
                    {
                        var suiteComponent = this.CurrentProject.Components.FirstOrDefault(c => c.Id == component.InstanceGuid);
                        if (suiteComponent != null)
                        {
                            loadTasks.Add(LoadDataAsync(suiteComponent.DataService, DataScope.Device, component, component.InstanceGuid));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are collected rather than thrown, so the finally block still awaits
                    // every load that was already started.
                    exceptions.Add(ex);
                }
                finally
                {
                    // Data sets from an earlier open are disposed before the new ones take their
                    // place.
                    this.DisposeLoadedDataSets();

                    // ApplyExceptionHandler adds each failed load's exception to the list. Null
                    // results are filtered out in the next line, before the remaining sets are
                    // flattened into one array.
                    var loadResults = await Task.WhenAll(loadTasks.Select(t => t.ApplyExceptionHandler(ex => exceptions.Add(ex))));

                    this._loadedDataSets = loadResults.Where(items => items != null).SelectMany(items => items).ToArray();

                    // Setup and load errors are thrown together only after the loaded data sets
                    // have been stored, so the opened event is not raised when anything failed.
                    if (exceptions.Count > 0)
                    {
                        throw new AggregateException(exceptions);
                    }
                }

                // The handler is copied to a local before the null check and call; the sender is
                // the new graph.
                var openedEvent = this.ToolSuiteProjectOpened;
                openedEvent?.Invoke(this.CurrentProject, EventArgs.Empty);

                _logger.Info($"Opened Project Id: {this.CurrentProject.Id}; Number of Components: {this.CurrentProject.Components.Count()}");

                _logger.Debug("Opened Project");
            }).WaitEx();
        }

        /// <summary>
        /// Called after a project was dearchived.
        /// </summary>
        /// <param name="location">The project location.</param>
        protected override void OnProjectDearchived(Uri location)
        {
            base.OnProjectDearchived(location);

            // Restoring the CodeSys archive runs on the runner after the base hook and is waited
            // for like the other hooks.
            _dataModelRunner.Run(async () =>
            {
                await this.DearchiveFunctionTool(location);
            }).WaitEx();
        }

        /// <summary>
        /// Called when a project is saved.
        /// </summary>
        /// <param name="location">The project location.</param>
        protected override void OnProjectSaving(Uri location)
        {
            base.OnProjectSaving(location);

            _dataModelRunner.Run(async () =>
            {
                _logger.Info("(4657916)OnSaving Started");
                // Data sets kept since the open are disposed before the save starts.
                this.DisposeLoadedDataSets();
                // Example: a location ending in "Line1.proj" gives the project name "Line1", which
                // is passed to the component manager and every data service.
                var projectName = Path.GetFileNameWithoutExtension(location.LocalPath);
                this._componentManager.SetProjectName(projectName);

                _ = this.CurrentInnerProject!.Metadata;
                // Falls back to "unknown" when the entry assembly or its version cannot be read.
                var entryVersion = Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? "unknown";
                this.UpdateMetadataVersion(this.CurrentInnerProject!, entryVersion);
                this.UpdateSuiteMetadataVersion(this.CurrentInnerProject!);
                this.UpdateCodesysPackageMetadataVersion(this.CurrentInnerProject!);

                // Raised before deleted components are removed and before any data is saved.
                this.ToolSuiteProjectSaving?.Invoke(this.CurrentProject, location);

                // Inner components without a matching graph vertex are removed together with their
                // metadata entry keyed by c.Guid. ToList takes a snapshot first, so removing from
                // the collection does not disturb the enumeration.
                var tasks = new List<Task>();
                // remove deleted components
                foreach (var c in this.CurrentInnerProject.Components.Where(c => this.CurrentProject!.Components.All(c1 => c1.Id != c.InstanceGuid)).ToList())
                {
                    this.CurrentInnerProject.RemoveComponent(c);
                    if (this.CurrentInnerProject.Metadata.ContainsKey(c.Guid.ToString()))
                    {
                        this.CurrentInnerProject.RemoveMetadataEntry(c.Guid.ToString());
                    }
                }

                // All component saves are started at once and awaited together below.
                foreach (var component in this.CurrentProject!.Components)
                {
                    tasks.Add(this.SaveComponentAsync(component, projectName));
                }

                var sourceCodeProject = this.CurrentInnerProject.ResourceProvider.Resources.FirstOrDefault(item => item.Key == "ToolSuiteProject");
                if (sourceCodeProject == null)
                {
                    // The graph is registered as a stream function rather than written here, so it
                    // is serialized by SaveGraph when the resource data is requested.
                    this.CurrentInnerProject.AddResource("ToolSuiteProject", this.SaveGraph);
                }
                else
                {
                    sourceCodeProject.SetDataStreamFunction(this.SaveGraph);
                }

                // Component saves complete before function tool saves start; a failure in one of
                // them ends the job here.
                await Task.WhenAll(tasks.ToArray());
                tasks.Clear();

                foreach (var toolmonitor in this.ToolManager.FunctionToolMonitors)
                {
                    tasks.Add(this.SaveFunctionToolAsync(toolmonitor, projectName));
                }

                // Proxy data is saved with the stored tool guid as tool guid and Guid.Empty as
                // instance guid.
                tasks.AddRange(this._functionToolData.Select(toolDataService => this.SaveToolDataAsync(toolDataService.ToolDataService, toolDataService.ComponentGuid, Guid.Empty, projectName)));

                await Task.WhenAll(tasks.ToArray());

                _logger.Info("(4657916)OnSaving Ended");
            }).WaitEx();
        }

        /// <summary>
        /// Called before a project is archived.
        /// </summary>
        /// <param name="location">The project path.</param>
        protected override void OnProjectArchiving(Uri location)
        {
            base.OnProjectSaving(location);

            // Follows the same steps as the saving job, but raises no saving event and runs the
            // CodeSys archive alongside the function tool saves.
            _dataModelRunner.Run(async () =>
            {
                this.DisposeLoadedDataSets();
                var projectName = Path.GetFileNameWithoutExtension(location.LocalPath);
                this._componentManager.SetProjectName(projectName);

                var entryVersion = Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? "unknown";
                this.UpdateMetadataVersion(this.CurrentInnerProject!, entryVersion);
                this.UpdateSuiteMetadataVersion(this.CurrentInnerProject!);
                this.UpdateCodesysPackageMetadataVersion(this.CurrentInnerProject!);

                var tasks = new List<Task>();
                // remove deleted components
                foreach (var c in this.CurrentInnerProject!.Components.Where(c => this.CurrentProject!.Components.All(c1 => c1.Id != c.InstanceGuid)).ToList())
                {
                    this.CurrentInnerProject.RemoveComponent(c);
                    if (this.CurrentInnerProject.Metadata.ContainsKey(c.Guid.ToString()))
                    {
                        this.CurrentInnerProject.RemoveMetadataEntry(c.Guid.ToString());
                    }
                }

                foreach (var component in this.CurrentProject!.Components)
                {
                    tasks.Add(this.SaveComponentAsync(component, projectName));
                }

                var sourceCodeProject = this.CurrentInnerProject.ResourceProvider.Resources.FirstOrDefault(item => item.Key == "ToolSuiteProject");
                if (sourceCodeProject == null)
                {
                    this.CurrentInnerProject.AddResource("ToolSuiteProject", this.SaveGraph);
                }
                else
                {
                    sourceCodeProject.SetDataStreamFunction(this.SaveGraph);
                }

                await Task.WhenAll(tasks.ToArray());
                tasks.Clear();

                foreach (var toolmonitor in this.ToolManager.FunctionToolMonitors)
                {
                    tasks.Add(this.SaveFunctionToolAsync(toolmonitor, projectName));
                }

                tasks.AddRange(this._functionToolData.Select(toolDataService => this.SaveToolDataAsync(toolDataService.ToolDataService, toolDataService.ComponentGuid, Guid.Empty, projectName)));

                // The archive task runs concurrently with the tool saves and is awaited together
                // with them.
                tasks.Add(this.ArchiveFunctionTool(location));

                await Task.WhenAll(tasks.ToArray());
            }).WaitEx();
        }

        private async Task ArchiveFunctionTool(Uri location)
        {
            // Archiving is skipped unless the current project has ArchiveCodesysData set.
            if (!this._systemInstances.ProjectController.CurrentProject.ArchiveCodesysData)
            {
                return;
            }

            if (location == null)
            {
                _logger.Warn(() => "ArchiveFunctionTool(): location == null");
                return;
            }

            // The CodeSys tool is found by its tool guid. When it is absent, archiving only logs
            // and returns, whereas dearchiving throws.
            var codesysInstance = this.ToolManager.FunctionToolMonitors.FirstOrDefault(i => i.Token.Manifest.ToolGuid == ToolSuiteConstants.ToolGuid.CodeSys);
            if (codesysInstance == null)
            {
                _logger.Info(() => "ArchiveFunctionTool(): Codesys not available");
                return;
            }
            var archiveProviders = await codesysInstance.Instance.GetServiceAsync<IGenericCoDeSys>();
            var archiveService = archiveProviders.GetInstance<IArchiveService>();
            // Example: a location ending in "Line1.proj" puts the archive next to it as
            // "Line1.projectarchive".
            var archivePath = Path.Combine(Path.GetDirectoryName(location.LocalPath), Path.GetFileNameWithoutExtension(location.LocalPath) + ".projectarchive");
            // FileMode.Create replaces any archive already at that path.
            using (var fs = new FileStream(archivePath, FileMode.Create))
            {
                await archiveService.Archive(fs);
            }
        }

        private async Task DearchiveFunctionTool(Uri location)
        {
            if (location == null)
            {
                _logger.Warn(() => "DearchiveFunctionTool(): location == null");
                return;
            }

            var archivePath = Path.Combine(Path.GetDirectoryName(location.LocalPath), Path.GetFileNameWithoutExtension(location.LocalPath) + ".projectarchive");

            // A missing archive file is not an error; the project simply opens without CodeSys
            // data.
            if (!File.Exists(archivePath))
            {
                _logger.Info("DearchiveFunctionTool(): No project archive file found at " + archivePath);
                return;
            }

            // A zero-length archive is skipped in the same way.
            if (new FileInfo(archivePath).Length == 0)
            {
                _logger.Info("DearchiveFunctionTool(): Archive file empty at " + archivePath);
                return;
            }

            var codesysInstance = this.ToolManager.FunctionToolMonitors.FirstOrDefault(i => i.Token.Manifest.ToolGuid == ToolSuiteConstants.ToolGuid.CodeSys);
            if (codesysInstance == null)
            {
                _logger.Info("DearchiveFunctionTool(): Codesys Extension is not present");
                // An existing, non-empty archive without a CodeSys tool to restore it fails the
                // dearchive job.
                throw new Exception("Codesys not installed");
            }

            var archiveProviders = await codesysInstance.Instance.GetServiceAsync<IGenericCoDeSys>();
            var archiveService = archiveProviders.GetInstance<IArchiveService>();

            // The archive is opened read-only in place and handed to the archive service with null
            // as its second argument.
            using (var fs = new FileStream(archivePath, FileMode.Open))
            {
                await archiveService.Dearchive(fs, null);
            }
        }

        private Stream SaveGraph()
        {
            var stream = new SegmentedMemoryStream(64 * 1024);

            this.CurrentProject!.Save(stream);

            // Rewinds the stream so the reader starts at the beginning of the serialized graph;
            // the caller owns and disposes it.
            stream.Position = 0;
            return stream;
        }

        private Task SaveComponentAsync(SuiteComponent component, string projectName)
        {
            // Only components linked to a device tool get a version entry, taken from that tool's
            // manifest. The device monitor is found by Equals on its instance, and the
            // null-forgiving access throws if no monitor matches.
            if (component.LinkedTool != null) // update version data
            {
                _logger.Info($"(4657916)Saving component {component.Name}({component.Id}) (Update) start");
                var monitor = this.ToolManager.DeviceToolMonitors.FirstOrDefault(plugin => plugin.Instance != null && plugin.Instance.Equals(component.LinkedTool));
                var comp = CurrentInnerProject!.Components.FirstOrDefault(cmp => cmp.InstanceGuid.Equals(component.Id));
                var pluginVersion = monitor!.Token.Manifest.Version;
                // If no inner component matches, comp is null and UpdateMetadataVersion only logs
                // an error.
                this.UpdateMetadataVersion(comp!, pluginVersion);
                _logger.Info($"(4657916)Saving component {component.Name}({component.Id}) (Update) end");
            }

            // Every component's data is saved, linked or not, under its tool guid and component
            // id.
            return this.SaveToolDataAsync(component.DataService, component.ToolGuid, component.Id, projectName);
        }

        private Task SaveFunctionToolAsync(IToolMonitor monitor, string projectName)
        {
            var featureInstance = monitor.Instance;
            // Tools without a live instance or without a data service save nothing and return a
            // completed task.
            if (featureInstance == null || !this.TryGetDataService(featureInstance, out var dataService))
            {
                return Task.CompletedTask;
            }

            var functionToolGuid = monitor.Token.Manifest.ToolGuid.ToString();
            // The manifest guid is turned into text and parsed back before it is compared with
            // each stored tool's Guid.
            var comp = this.CurrentInnerProject!.Tools.FirstOrDefault(comp => comp.Guid == Guid.Parse(functionToolGuid));
            this.UpdateMetadataVersion(comp!, monitor.Token.Manifest.Version);

            return this.SaveToolDataAsync(dataService, monitor.Token.Manifest.ToolGuid, monitor.InstanceGuid, projectName);
        }

        /// <summary>
        /// Updates or adds a metada version entry in the Metadata-Dictionary. The value is a serialization of a <c>List<string></c>.
        /// </summary>
        /// <param name="element">Devicetool or Project.</param>
        /// <param name="version">Plugin version.</param>
        private void UpdateMetadataVersion(ProjectElement element, string version)
        {
            // A null element, such as an unmatched component or tool, is logged and skipped
            // without throwing.
            if (element == null)
            {
                _logger.Error(() => "Error while saving Version!");
                return;
            }

            var value = string.Empty;
            // Versions are kept as a JSON string array. Example: stored ["1.0"] and version "1.1"
            // give ["1.0","1.1"], and saving again with "1.1" leaves the entry unchanged.
            if (!element.Metadata.TryGetValue(VERSIONSMETADATAKEY, out value))
            {
                value = JsonConvert.SerializeObject(new List<string>() { version });
                element.AddMetadataEntry(VERSIONSMETADATAKEY, value);
            }
            else
            {
                var versions = JsonConvert.DeserializeObject<List<string>>(value);
                if (!versions.Any(ver => ver.Equals(version)))
                {
                    versions.Add(version);
                    value = JsonConvert.SerializeObject(versions);
                    element.ModifyMetadataEntry(VERSIONSMETADATAKEY, value);
                }
            }
        }

        private void UpdateSuiteMetadataVersion(ProjectElement suiteElement)
        {
            if (suiteElement == null)
            {
                _logger.Error(() => "Error while saving Version!");
                return;
            }

            var value = string.Empty;
            // Any old entry is removed first, so AddMetadataEntry below always adds a fresh list.
            if (suiteElement.Metadata.TryGetValue(SYSTEMVERSIONSMETADATAKEY, out value))
            {
                suiteElement.RemoveMetadataEntry(SYSTEMVERSIONSMETADATAKEY);
            }

            // The value is whatever UpdateManager.GetVersions returns, serialized to JSON.
            value = JsonConvert.SerializeObject(this._systemInstances.UpdateManager.GetVersions());
            suiteElement.AddMetadataEntry(SYSTEMVERSIONSMETADATAKEY, value);
        }

        private void UpdateCodesysPackageMetadataVersion(ProjectElement suiteElement)
        {
            if (suiteElement == null)
            {
                _logger.Error(() => "Error while saving Version!");
                return;
            }

            var value = string.Empty;
            if (suiteElement.Metadata.TryGetValue(CODESYSPACKAGESMETADATAKEY, out value))
            {
                suiteElement.RemoveMetadataEntry(CODESYSPACKAGESMETADATAKEY);
            }

            // Without a CodesysManager or CodeSys instance, the package entry stays removed.
            var codesys = this._systemInstances.CodesysManager?.GetCoDeSys();

            if (codesys == null)
            {
                return;
            }

            // If CodeSys has not started yet, the thread blocks until InitCompleted fires; if it
            // has started, the event is set at once and Wait returns immediately.
            var mre = new ManualResetEventSlim(false);
            EventHandler handler = (o, args) => { mre.Set(); };
            if (codesys.State != CoDeSysState.Started)
            {
                this._systemInstances.CodesysManager!.InitCompleted += handler;
            }
            else
            {
                mre.Set();
            }

            mre.Wait();
            // The handler is detached after the wait, so later InitCompleted events no longer
            // reach this method.
            this._systemInstances.CodesysManager!.InitCompleted -= handler;
            var packageEngine = this._systemInstances.CodesysManager!.GetGenericCoDeSys().GetInstance<ICdsPackageEngine>();
            if (packageEngine == null)
            {
                _logger.Warn("UpdateCodesysPackageMetadataVersion(): PackageEngine == null");
                return;
            }

            // Each package is stored as a name and version tuple; Newtonsoft serializes each tuple
            // as an object with Item1 and Item2.
            var installedPackages = packageEngine.GetInstalledPackages().Select(i => new Tuple<string, string>(i.Name.Value, i.Version.ToString())).ToList();
            // With no installed packages the entry is not written back.
            if (!installedPackages.Any())
            {
                return;
            }

            value = JsonConvert.SerializeObject(installedPackages);
            suiteElement.AddMetadataEntry(CODESYSPACKAGESMETADATAKEY, value);
        }

        private async Task SaveToolDataAsync(IToolDataService toolDataService, Guid toolGuid, Guid instanceGuid, string projectName)
        {
            _logger.Info($"(4657916)Saving component {instanceGuid} (DataSaving) Start");
            // The transaction collects what the data service writes. It is applied to the data
            // sets only after SaveAsync succeeds.
            var transaction = new ToolDataTransaction();

            var toolDataService1 = toolDataService as IToolDataService1;

            _logger.Info($"(4657916)Saving component {instanceGuid} (SetProjectName) Start");

            // Only services implementing IToolDataService1 receive the project name.
            toolDataService1?.SetProjectName(projectName);

            _logger.Info($"(4657916)Saving component {instanceGuid} (SetProjectName) End");

            try
            {
                _logger.Info($"(4657916)Saving component {instanceGuid} in plugin Start");
                await toolDataService.SaveAsync(transaction);
                _logger.Info($"(4657916)Saving component {instanceGuid} in plugin End");

                // Data sets are updated before obsolete ones are deleted, both from the same
                // transaction.
                this.UpdateDataSets(transaction, toolGuid, instanceGuid);
                this.DeleteObsoleteDataSets(transaction, toolGuid, instanceGuid);
            }
            catch (Exception ex)
            {
                // The error is logged with both guids and rethrown, so the awaiting Task.WhenAll
                // in the save or archive job fails.
                _logger.Error(() => $"Error while saving ToolData: ToolGuid = '{toolGuid}', InstanceGuid = '{instanceGuid}'!", ex);
                throw;
            }

            _logger.Info($"(4657916)Saving component {instanceGuid} (DataSaving) End");
        }

        /// <summary>
        /// Called after a project was closed.
        /// </summary>
        protected override void OnProjectClosed()
        {
            // Closing runs synchronously on the runner and is waited for like the other hooks.
            this._dataModelRunner.Run(() =>
            {
                // Guid.Empty is reported to both close events when no graph is loaded.
                var id = Guid.Empty;
                if (this.CurrentProject != null)
                {
                    id = this.CurrentProject.Id;
                }

                _logger.Debug(() => "Closing Project");
                _logger.Info("Closing Project (Id): " + id);

                var closingEvent = this.ToolSuiteProjectClosing;
                // Raised before the base close and before the graph is cleared, so handlers still
                // see the open project.
                closingEvent?.Invoke(this.CurrentProject, id);

                try
                {
                    // The finally block empties the proxies, raises the closed event and disposes
                    // the data sets even if the base close or Clear throws.
                    base.OnProjectClosed();

                    this.CurrentProject?.Clear();
                    // The setter detaches the graph handlers and passes null to the component
                    // manager.
                    this.CurrentProject = null;
                }
                finally
                {
                    this._functionToolData.Clear();

                    var closedEvent = this.ToolSuiteProjectClosed;
                    // When the try block completed, CurrentProject is already null here, so the
                    // sender is null and the id argument carries the identity.
                    closedEvent?.Invoke(this.CurrentProject, id);

                    this.DisposeLoadedDataSets();
                }

                _logger.Debug("Closed Project");
            }).WaitEx();
        }

        private void DisposeLoadedDataSets()
        {
            // Does nothing when nothing is loaded, and resets the field afterwards so a later call
            // never disposes the same sets twice.
            if (this._loadedDataSets != null)
            {
                foreach (var loadedDataSet in this._loadedDataSets)
                {
                    loadedDataSet.Dispose();
                }

                this._loadedDataSets = null;
            }
        }
    }
}
