/*
 * Coordinates one open project as two linked models: a stored Project with its tools, components,
 * resources and metadata, and an in-memory ToolSuiteProject whose component graph is kept mirrored
 * into it. Loading first reads a separate preview project. That preview only replaces the current
 * project if it loads without error, and then each tool's data service is fed its data sets.
 * Saving runs the other way: each data service writes into a ToolDataTransaction, and the
 * transaction is applied to the project's resources before the project itself is written. Dirty
 * state combines the project, the graph and every registered data service. Graph and tool data
 * work is funnelled through the shared SynchronizedTaskRunner, and most public operations block on
 * it until it finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Zallevia.ComponentData;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolData.Contract;
using Zallevia.ToolData.Contract.ExecutionPlatform;
using Zallevia.ToolManagement;
using log4net;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.ProjectManagement
{
    /// <summary>
    /// Owns the single current project, raises the load, save, archive and close events around each
    /// operation, and keeps a map from function tool instances to their data services so it can
    /// follow their save-required changes.
    /// </summary>
    public class ProjectManager : BindableBase, IProjectManager
    {
        /// <summary>
        /// A single static logger shared by all instances; its messages trace the start and end of
        /// each load and save step.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger("ProjectManager");

        /// <summary>
        /// Guards _dataServiceToolMapping, because tools can register and unregister from other
        /// threads while RefreshIsDirty and TryGetDataService read it.
        /// </summary>
        private readonly object _syncRoot = new object();

        private readonly ISourceHandlerRepository _sourceHandlerRepository;

        private readonly IToolManager _toolManager;

        /// <summary>
        /// Runs graph and tool data work one task at a time; load, save and close all go through it
        /// so they cannot interleave.
        /// </summary>
        private readonly SynchronizedTaskRunner _dataModelRunner;

        private readonly AsyncEvent<Uri> _projectArchiving = new AsyncEvent<Uri>();

        private readonly AsyncEvent<Uri> _projectDearchived = new AsyncEvent<Uri>();

        /// <summary>
        /// Serialises the read-modify-write of _disabledTools in AddDisabledTools and
        /// RemoveDisabledTools, so concurrent callers do not lose each other's changes.
        /// </summary>
        private readonly FastReaderWriterLock _disabledToolsSync = new FastReaderWriterLock();

        private readonly AsyncEvent<Uri> _projectSaving = new AsyncEvent<Uri>();

        private readonly AsyncEvent<Uri> _projectSavingAs = new AsyncEvent<Uri>();

        private readonly AsyncEvent<Uri> _projectDearchiving = new AsyncEvent<Uri>();

        private readonly AsyncEvent<Uri> _projectSaved = new AsyncEvent<Uri>();

        private readonly AsyncEvent<Uri> _projectSavedAs = new AsyncEvent<Uri>();

        private readonly AsyncEvent<ProjectPreviewEventArgs> _previewLoaded = new AsyncEvent<ProjectPreviewEventArgs>();

        private readonly AsyncEvent<bool> _projectLoaded = new AsyncEvent<bool>();

        private readonly AsyncEvent<Uri> _projectArchived = new AsyncEvent<Uri>();

        /// <summary>
        /// Tool instance to data service; filled by RegisterHandleSaveRequired, emptied per tool by
        /// OnFunctionToolRemoving, and read only under _syncRoot.
        /// </summary>
        private readonly Dictionary<ITool, IToolDataService> _dataServiceToolMapping = new Dictionary<ITool, IToolDataService>();

        /// <summary>
        /// Project tools whose data was loaded into a DataServiceProxy instead of a live service,
        /// paired with the tool GUID; they are written back on save and cleared on close.
        /// </summary>
        private readonly List<(Guid, IToolDataService)> _functionToolData;

        /// <summary>
        /// Data sets handed to data services during the last load; they are kept so they can be
        /// disposed before the next load or save, or on close.
        /// </summary>
        private IDataSet[] _loadedDataSets;

        private Project _currentProject;

        private ToolSuiteProject _currentToolSuiteProject;

        /// <summary>
        /// Last dirty value passed through OnIsDirtyChanged, either from the project itself or from
        /// the combined value computed by RefreshIsDirty.
        /// </summary>
        private bool _isSaveRequired;

        private IEnumerable<Guid> _disabledTools;

        /// <summary>
        /// Metadata key under which each project element keeps a JSON list of the versions it was
        /// saved with.
        /// </summary>
        private const String VERSIONSMETADATAKEY = "Versions";

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectManager"/> class.
        /// </summary>
        /// <param name="sourceHandlerRepository">the project data handler.</param>
        /// <param name="recentProjectsProvider">The recent projects provider.</param>
        /// <param name="recentArchivesProvider">The recent archives provider.</param>
        /// <param name="dataModelRunner">The data model runner.</param>
        public ProjectManager(ISourceHandlerRepository sourceHandlerRepository, IRecentProjectsProvider recentProjectsProvider, IRecentProjectsProvider recentArchivesProvider, SynchronizedTaskRunner dataModelRunner, IToolManager toolManager)
        {
            // The constructor only stores its dependencies; no project is open until
            // CreateNewCurrentProject or LoadCurrentProjectAsync is called.
            _sourceHandlerRepository = sourceHandlerRepository;

            RecentProjectsProvider = recentProjectsProvider;

            RecentArchivesProvider = recentArchivesProvider;

            _dataModelRunner = dataModelRunner;

            _toolManager = toolManager;
            _disabledTools = Enumerable.Empty<Guid>();

            _functionToolData = new List<(Guid, IToolDataService)>();

            // Registers the data services of function tools that are already instantiated; tools
            // that start later are picked up by the FunctionToolInitialized handler below.
            foreach (var tool in _toolManager.FunctionToolMonitors.Where(x => x.Instance != null).Select(x => x.Instance))
            {
                RegisterHandleSaveRequired(tool);
            }

            // These subscriptions are never removed, so the manager follows tool lifetime for as
            // long as the tool manager lives.
            _toolManager.FunctionToolInitialized += (sender, e) =>
            {
                OnFunctionToolInitialized(e.Tool);
            };
            _toolManager.FunctionToolRemoving += (sender, e) =>
            {
                OnFunctionToolRemoving(e.Tool);
            };
        }
        
        /// <inheritdoc />
        public IAsyncEvent<ProjectPreviewEventArgs> PreviewLoaded => _previewLoaded;
        
        /// <inheritdoc />
        public IAsyncEvent<bool> ProjectLoaded => _projectLoaded;
        
        /// <inheritdoc />
        public event EventHandler ProjectClosed;
        
        /// <inheritdoc />
        public IAsyncEvent<Uri> ProjectSaving => _projectSaving;
        
        /// <inheritdoc />
        public IAsyncEvent<Uri> ProjectSavingAs => _projectSavingAs;
        
        /// <inheritdoc />
        public IAsyncEvent<Uri> ProjectSaved => _projectSaved;
        
        /// <inheritdoc />
        public IAsyncEvent<Uri> ProjectSavedAs => _projectSavedAs;
        
        /// <inheritdoc />
        public IAsyncEvent<Uri> ProjectArchiving => _projectArchiving;

        /// <inheritdoc />
        public IAsyncEvent<Uri> ProjectArchived => _projectArchived;

        /// <inheritdoc />
        public IAsyncEvent<Uri> ProjectDearchiving => _projectDearchiving;

        /// <inheritdoc />
        public IAsyncEvent<Uri> ProjectDearchived => _projectDearchived;

        /// <inheritdoc />
        public event EventHandler<IsDirtyChangedEventArgs> ProjectIsDirtyChanged;

        /// <inheritdoc />
        public event PropertyChangedEventHandler MetadataChanged;

        /// <inheritdoc />
        public IRecentProjectsProvider RecentProjectsProvider { get; }

        /// <inheritdoc />
        public IRecentProjectsProvider RecentArchivesProvider { get; }

        /// <inheritdoc />
        public ToolSuiteProject CurrentToolSuiteProject
        {
            get
            {
                return _currentToolSuiteProject;
            }
            private set
            {
                // Assigning the same instance again does nothing, so handlers are not attached
                // twice.
                if (ReferenceEquals(value, _currentToolSuiteProject))
                {
                    return;
                }

                // Detaches from the outgoing graph so that its vertex events no longer edit the
                // current Project.
                if (_currentToolSuiteProject != null)
                {
                    _currentToolSuiteProject.PropertyChanged -= CurrentToolSuiteProjectPropertyChanged;
                    _currentToolSuiteProject.ComponentGraph.VertexAdded -= ComponentGraph_VertexAdded;
                    _currentToolSuiteProject.ComponentGraph.VertexRemoved -= ComponentGraph_VertexRemoved;
                }

                _currentToolSuiteProject = value;
                
                // Vertex added or removed events on the new graph are mirrored into
                // _currentProject.Components, and IsDirty changes feed RefreshIsDirty.
                if (_currentToolSuiteProject != null)
                {
                    _currentToolSuiteProject.PropertyChanged += CurrentToolSuiteProjectPropertyChanged;
                    _currentToolSuiteProject.ComponentGraph.VertexAdded += ComponentGraph_VertexAdded;
                    _currentToolSuiteProject.ComponentGraph.VertexRemoved += ComponentGraph_VertexRemoved;
                }

                OnPropertyChanged(nameof(CurrentToolSuiteProject));
            }
        }

        /// <inheritdoc />
        public IProject CurrentProject => _currentProject;
        /// <inheritdoc />
        public bool IsSaveRequired => _isSaveRequired;

        /// <inheritdoc />
        public Func<ToolSuiteProject, ToolSuiteProject, Task> CustomProjectLoadDelegate { get; set; }
        /// <inheritdoc />
        public IEnumerable<Guid> DisabledTools
        {
            get => _disabledTools;
            private set
            {
                // The old value is captured before SetProperty replaces it so the callback can
                // compare the two sets.
                var o = _disabledTools;
                SetProperty(ref _disabledTools, value, () => {
                // The exclusive-or raises a CodesysIsDisabled change only when the CodeSys GUID's
                // membership flips; for example, going from {A} to {A, CodeSys} raises it, but
                // going from {A} to {A, B} does not.
                if (IsCodesysDisabled(o) ^ IsCodesysDisabled(value))
                    OnPropertyChanged(nameof(CodesysIsDisabled));
                } );
            }
            }

        /// <inheritdoc />
        public void AddDisabledTools(params System.Guid[] disabledTools)
        {
            _disabledToolsSync.DoWrite(() =>
            {
                // Except returns distinct elements, so the list gains no duplicates; for example,
                // {A} plus (A, B, B) gives {A, B}. A new array is stored, so readers never see a
                // list that is still being changed.
                return DisabledTools = _disabledTools.Concat(disabledTools.Safe().Except(_disabledTools)).ToArray();
            });
        }

        /// <inheritdoc />
        public void RemoveDisabledTools(params System.Guid[] disabledTools)
        {
            _disabledToolsSync.DoWrite(() =>
            {
                // Removing GUIDs that are not present leaves the set as it was, but a new array is
                // still assigned.
                return DisabledTools = _disabledTools.Except(disabledTools.Safe()).ToArray();
            });
        }
        
        /// <inheritdoc />
        public bool CodesysIsDisabled => IsCodesysDisabled(DisabledTools);
        
        private bool IsCodesysDisabled(IEnumerable<Guid> disabledTools)
        {
            // Called with both the old and the new set by the DisabledTools setter, so it must not
            // rely on the current field.
            return disabledTools.Contains(ToolSuiteConstants.ToolGuid.CodeSys);
        }
        
        /// <inheritdoc />
        public void CreateNewCurrentProject()
        {
            // A new project starts with no disabled tools, unlike LoadCurrentProjectAsync, which
            // only adds to the existing set.
            DisabledTools = Enumerable.Empty<Guid>();

            // SetCurrentProject closes any open project first, but resets only the tools that the
            // closing project did not use.
            SetCurrentProject(CreateEmptyProject());
            // The empty project has no ToolSuiteProject resource, so the load ends with a fresh
            // empty ToolSuiteProject.
            LoadCurrentToolSuiteProjectAsync().WaitEx();
            OnProjectLoadedAsync(_currentProject, true).WaitEx();
            // Forces the dirty state to clean, since creating and loading may have raised dirty
            // changes along the way.
            OnIsDirtyChanged(_currentProject, new IsDirtyChangedEventArgs(false));
        }

        public async Task<IProject> LoadCurrentProjectAsync(Uri location, bool converted = false)
        {
            _logger.Info($"LoadCurrentProjectAsync({location.AbsolutePath})");
            
            // The preview is loaded apart from _currentProject, so a failure leaves the open
            // project untouched.
            var previewProject = (Project)null;
            ToolSuiteProject previewToolSuiteProject;
            try
            {
                previewProject = CreateEmptyProject();
                await previewProject.LoadAsync(location);

                previewToolSuiteProject = await LoadToolSuiteProjectAsync(previewProject);

                var e = new ProjectPreviewEventArgs(converted, previewToolSuiteProject);
                // PreviewLoaded handlers can fill e.DisabledTools before the project becomes
                // current; those tools are then skipped by load and save.
                await OnPreviewLoadedAsync(previewProject, e);
                AddDisabledTools(e.DisabledTools.ToArray());
            }
            catch
            {
                // Only the preview is closed on failure; the exception is rethrown unchanged.
                previewProject?.Close();
                throw;
            }

            SetCurrentProject(previewProject);
            // Passing the already parsed preview graph avoids reading the ToolSuiteProject
            // resource a second time.
            await LoadCurrentToolSuiteProjectAsync(previewToolSuiteProject);

            AddToRecentProjects(location);
            await OnProjectLoadedAsync(_currentProject, false);

            // Recomputes dirty state from the project, the graph and all data services, after
            // loading has finished touching them.
            RefreshIsDirty();

            return _currentProject;
        }

        /// <inheritdoc />
        public async Task SaveAsCurrentProjectAsync(Uri location)
        {
            _logger.Info($"SaveAsCurrentProjectAsync({location.AbsolutePath})");

            // Handlers run before any data is collected, so they can still adjust project state
            // before it is written.
            await OnProjectSavingAsAsync(_currentProject, location);

            // Tool and graph data are first written into the project's resources, and only then
            // does the project write everything to the new location.
            SaveCurrentToolSuiteProject(location);
            await _currentProject.SaveAsAsync(location);

            AddToRecentProjects(location);
            await OnProjectSavedAsAsync(_currentProject, location);
        }

        /// <inheritdoc />
        public async Task SaveAsCodesysProjectAsync(Uri location)
        {
            _logger.Info($"SaveAsCodesysProjectAsync({location.AbsolutePath})");

            // First pushes the CodeSys function tool's data into the project's tool element, then
            // copies that element's resource files next to the target.
            SaveCodesysToolProject(location);
            await SaveCodesysProjectFilesAsync(location);
        }

        /// <inheritdoc />
        public void SaveCodesysToolProject(Uri location)
        {
            _dataModelRunner.Run(async () =>
            {
                // The project name is the file name without its extension; for example,
                // .../Demo.fsp gives "Demo".
                var projectName = Path.GetFileNameWithoutExtension(location.LocalPath);
                
                // Without an instantiated CodeSys function tool nothing is saved, and the method
                // still blocks until the runner task ends.
                IToolMonitor functionMonitor = _toolManager.FunctionToolMonitors.FirstOrDefault(t => t.Token.Manifest.ToolGuid == ToolSuiteConstants.ToolGuid.CodeSys);
                if(functionMonitor != null)
                {
                    await SaveFunctionToolAsync(functionMonitor, projectName, SaveContext.Project);
                }
            }).WaitEx();
        }

        /// <summary>
        /// Saves the codesys project files.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <returns></returns>
        private Task SaveCodesysProjectFilesAsync(Uri location)
        {
            return Task.Run(() =>
            {
                var projectLocation = new Uri(location, ".");

                // Looks for the project's tool element with the CodeSys GUID; if the project has
                // none, no files are copied.
                var codesysProject = _currentProject.Tools.ToList().FirstOrDefault(t => t.Guid == ToolSuiteConstants.ToolGuid.CodeSys);
                if (codesysProject != null)
                {
                    foreach (var resourceElement in codesysProject.ResourceProvider.Resources)
                    {
                        var fileLocation = projectLocation.AppendFile(resourceElement.Key);

                        // '.json' contains Projectname-References only
                        // For the case that "Save as" is used, we must no copy the codesys files from the original project<br/>
                        // The codesys adapter handles the file references when a file is opened or a build is executed.
                        if (!resourceElement.Key.EndsWith(".json"))
                        {
                            // Copies one tool resource as a separate file named by its key in the
                            // target folder.
                            ResourceElementHelper.CopyResourceToOutputStream(resourceElement, fileLocation, false, false);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Same order as SaveAsCurrentProjectAsync, but it writes to the current Location and does
        /// not touch the recent projects list.
        /// </summary>
        public async Task SaveCurrentProjectAsync()
        {
            _logger.Info("SaveCurrentProjectAsync()");

            await OnProjectSavingAsync(_currentProject, _currentProject.Location);

            SaveCurrentToolSuiteProject(_currentProject.Location);

            await _currentProject.SaveAsync();

            await OnProjectSavedAsync(_currentProject, _currentProject.Location);
        }

        /// <summary>
        /// Extracts the archive into a temporary project, raises the dearchive events around the
        /// extraction, and saves the result as a normal project at destination.
        /// </summary>
        public async Task DearchiveProjectAsync(Uri source, Uri destination)
        {
            _logger.Info($"DearchiveProjectAsync({source.AbsolutePath}, {destination.AbsolutePath})");
            var project = CreateEmptyProject();
            Uri extractLocation = null;
            try
            {
                // The temporary project is never made current, so handlers receive it only as the
                // sender.
                await OnProjectDearchivingAsync(project, source);
                await project.DearchiveAsAsync(source);
                // The extraction folder is recorded before anything else can fail, so the finally
                // block can remove it.
                extractLocation = project.Location;
                await OnProjectDearchivedAsync(project, extractLocation);

                await project.SaveAsAsync(destination);
            }
            finally
            {
                // Closed before its extraction folder is deleted, which lets DeleteProjectAsync
                // run on that folder.
                project.Close();

                // The folder is deleted only when extraction used a separate location, so the
                // source archive itself is never deleted.
                if (extractLocation != null && extractLocation != source)
                {
                    await DeleteProjectAsync(extractLocation);
                }
            }
        }

        /// <inheritdoc />
        public async Task ArchiveAsProjectAsync(Uri location, bool addToRecentArchives = true)
        {
            _logger.Info($"SaveAsCurrentProjectAsync({location.AbsolutePath})");

            // OnProjectArchivingAsync, which SetCurrentProject attached to the project's
            // ArchivingAs event, raises ProjectArchiving and writes tool data with
            // SaveContext.Archive.
            await _currentProject.ArchiveAsAsync(location);

            if (addToRecentArchives)
            {
                AddToRecentArchives(location);
            }

            await OnProjectArchivedAsync(_currentProject, location);
        }

        /// <inheritdoc />
        public void CloseCurrentProject()
        {
            // A closing initiated by the user resets every function tool, even tools that the
            // project did not use.
            DoCloseCurrentProject(true);
        }

        /// <summary>
        /// Does nothing without an open project. Graph and tool teardown run on the data model
        /// runner, and the call blocks until they finish; the Project object itself is closed
        /// afterwards.
        /// </summary>
        private void DoCloseCurrentProject(bool resetAllFunctionTools = false)
        {
            if (_currentProject == null)
            {
                return;
            }

            // Kept so that ProjectClosed can report the project after _currentProject has been set
            // to null.
            var closedProject = _currentProject;

            _dataModelRunner.Run(() =>
            {
                var projectId = Guid.Empty;

                if (CurrentToolSuiteProject != null)
                {
                    projectId = CurrentToolSuiteProject.Id;
                }

                _logger.Debug($"Closing Project");
                _logger.Info($"Closing Project (Id): {projectId}");

                try
                {
                    // Setting the property to null also detaches the graph handlers, so clearing
                    // or disposing the graph no longer edits the Project.
                    CurrentToolSuiteProject?.Clear();
                    CurrentToolSuiteProject = null;
                }
                finally
                {
                    // The finally block drops the proxies and disposes the loaded data sets even
                    // if clearing the graph throws.
                    _functionToolData.Clear();
                    DisposeLoadedDataSets();
                }

                // This runs while _currentProject is still set, because ResetFunctionToolsAsync
                // reads its Tools and Name.
                ResetFunctionToolsAsync(resetAllFunctionTools).WaitEx();
                _logger.Debug($"Closed Project");
            }).WaitEx();

            _logger.Info($"{nameof(CloseCurrentProject)}() {{Path = '{_currentProject.Location?.AbsolutePath}'}}");

            // Detaches the three handlers attached in SetCurrentProject before closing, so the
            // closed project raises nothing into this manager.
            _currentProject.ArchivingAs.RemoveHandler(OnProjectArchivingAsync);
            _currentProject.IsDirtyChanged -= OnIsDirtyChanged;
            _currentProject.PropertyChanged -= OnMetadataChanged;

            _currentProject.Close();
            _currentProject = null;

            OnProjectClosed(closedProject, EventArgs.Empty);
        }

        /// <inheritdoc />
        public Task DeleteProjectAsync(Uri location)
        {
            // Check if the project is actually loaded
            if (Equals(_currentProject?.Location, location))
            {
                // Deleting the open project is refused, so its storage is never removed while in
                // use.
                throw new InvalidOperationException(Properties.Resources.SuiteCore_TheProjectIsOpen);
            }

            // The entry is removed from the recent projects list before deletion is attempted, so
            // it is gone even if the source handler's delete fails.
            RecentProjectsProvider?.RemoveRecentProjectUri(location);
            return _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(location).DeleteProjectAsync(location);
        }

        /// <inheritdoc />
        public Task<IProjectMetadata> GetProjectMetadataAsync(Uri location)
        {
            // Reads only metadata through the matching source handler; no project is opened.
            return _sourceHandlerRepository.ChooseMatchingProjectSourceHandler(location).LoadProjectMetadataAsync(location);
        }

        /// <inheritdoc />
        public async Task<Project> GetArchiveDataAsync(Uri location)
        {
            // The returned project is not made current and is not closed here, so its lifetime
            // belongs to the caller.
            var project = CreateEmptyProject();
            await project.DearchiveAsAsync(location);
            return project;
        }

        /// <inheritdoc />
        public async Task ReloadFunctionToolAsync(ITool tool)
        {
            // Returns early without an open project, so a tool being provisioned with no project
            // open keeps its state.
            if (_currentProject == null)
            {
                // Prevent load if no project is open
                return;
            }

            // Single throws unless exactly one monitor holds this instance.
            var toolGuid = _toolManager.FunctionToolMonitors.Single(m => ReferenceEquals(m.Instance, tool)).Token.Manifest.ToolGuid;
            var projectEl = _currentProject.Tools.FirstOrDefault(t => t.Guid == toolGuid);

            // A tool without a registered data service is left untouched.
            if (TryGetDataService(tool, out var dataService))
            {
                (dataService as IToolDataService1)?.SetProjectName(_currentProject.Name);

                if (projectEl != null)
                {
                    // Loads the tool's project data again into its live service; if the project
                    // has no element for this tool, the service is reset instead.
                    await LoadDataAsync(dataService, DataScope.Tool, projectEl, projectEl.Guid);
                }
                else
                {
                    await dataService.ResetAsync();
                }
            }
        }
      
        /// <summary>
        /// Only prepares the project for an emergency save by renaming it and clearing the
        /// no-change check; saving is left to the caller.
        /// </summary>
        public void SaveProjectOnCrash()
        {
            if (_currentProject != null)
            {
                var dateTimeNow = DateTime.Now;

                // Colons in the time are replaced with dots because they are not valid in Windows
                // file names; for example, 14:05:09 becomes 14.05.09.
                _currentProject.Name = $"Crash_{dateTimeNow.ToShortDateString()}_{dateTimeNow.ToLongTimeString().Replace(':', '.')}.fsp";
                // In specific case the saveChecker blocks the saving of the project because it detects no differences to the current project.
                //Instead the resetCanSave methode sets an internal flag which ensure that the project gets saved.
                _currentProject.ResetCanSave();
            }
        }

        /// <inheritdoc />
        public Component AddComponent(Guid instanceGuid, Guid deviceToolGuid)
        {
            // No check for an open project is made here, so a call without one fails on the null
            // _currentProject.
            return _currentProject.AddComponent(instanceGuid, deviceToolGuid);
        }

        /// <inheritdoc />
        public void SaveVersionMetadata(String key, String versions)
        {
            // Without an open project the call only logs an error.
            if (_currentProject == null)
            {
                _logger.Error("Error while saving version!");
                return;
            }

            // Remove then add replaces any existing value under the key; passing null versions
            // only removes it.
            if (_currentProject.Metadata.ContainsKey(key))
            {
                _currentProject.RemoveMetadataEntry(key);
            }

            if (versions != null)
            {
                _currentProject.AddMetadataEntry(key, versions);
            }
        }

        /// <summary>
        /// Makes an already loaded project current. The previous one is closed first, keeping the
        /// function tools that project used unreset.
        /// </summary>
        private void SetCurrentProject(Project project)
        {
            _logger.Info("CreateNewProjectInternal()");

            DoCloseCurrentProject(false);

            _currentProject = project;

            // The ArchivingAs handler makes every archive of this project also write the tool
            // suite data.
            _currentProject.ArchivingAs.AddHandler(OnProjectArchivingAsync, false);

            _currentProject.IsDirtyChanged += OnIsDirtyChanged;

            _currentProject.PropertyChanged += OnMetadataChanged;

            // Notifies a change under the name "Name".
            OnPropertyChanged("Name");
        }

        /// <summary>
        /// Creates an empty project based on this project manager.
        /// </summary>
        /// <returns>A new <see cref="Project"/> instance.</returns>
        public Project CreateEmptyProject()
        {
            // DeleteRemovedComponentsFromStorage is set for every project created here, including
            // previews and dearchive targets.
            return new Project(_sourceHandlerRepository, Properties.Resources.SuiteCore_BootstrapperNewProject, Environment.UserName)
            {
                DeleteRemovedComponentsFromStorage = true
            };
        }

        private Task OnPreviewLoadedAsync(object sender, ProjectPreviewEventArgs e)
        {
            return _previewLoaded.InvokeAsync(sender, e);
        }

        private Task OnProjectLoadedAsync(object sender, bool newProject)
        {
            return _projectLoaded.InvokeAsync(sender, newProject);
        }
        
        private void OnProjectClosed(object sender, EventArgs e)
        {
            ProjectClosed?.Invoke(sender, e);
        }

        private Task OnProjectSavedAsync(object sender, Uri location)
        {
            return _projectSaved.InvokeAsync(sender, location);
        }

        /// <summary>
        /// Serves both the Project's own IsDirtyChanged event and the combined value from
        /// RefreshIsDirty; the last caller decides IsSaveRequired.
        /// </summary>
        private void OnIsDirtyChanged(object sender, IsDirtyChangedEventArgs isDirtyChangedEventArgs)
        {
            _isSaveRequired = isDirtyChangedEventArgs.IsDirty;
            ProjectIsDirtyChanged?.Invoke(sender, isDirtyChangedEventArgs);
        }

        private Task OnProjectSavingAsync(object sender, Uri location)
        {
            return _projectSaving.InvokeAsync(sender, location);
        }

        private Task OnProjectSavedAsAsync(object sender, Uri location)
        {
            return _projectSavedAs.InvokeAsync(sender, location);
        }

        private Task OnProjectSavingAsAsync(object sender, Uri location)
        {
            return _projectSavingAs.InvokeAsync(sender, location);
        }

        /// <summary>
        /// Handlers run before the tool data is written, so their changes are included in the
        /// archive.
        /// </summary>
        private async Task OnProjectArchivingAsync(object sender, Uri location)
        {
            await _projectArchiving.InvokeAsync(sender, location);
            SaveCurrentToolSuiteProject(location, SaveContext.Archive);
        }

        private Task OnProjectArchivedAsync(object sender, Uri location)
        {
            return _projectArchived.InvokeAsync(sender, location);
        }
        
        private Task OnProjectDearchivingAsync(object sender, Uri location)
        {
            return _projectDearchiving.InvokeAsync(sender, location);
        }

        private Task OnProjectDearchivedAsync(object sender, Uri location)
        {
            return _projectDearchived.InvokeAsync(sender, location);
        }

        /// <summary>
        /// Raises the <see cref="MetadataChanged"/> event.
        /// </summary>
        /// <param name="sender">Event data sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnMetadataChanged(object sender, PropertyChangedEventArgs e)
        {
            MetadataChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Refreshes the <see cref="IProject.IsDirty"/> property value.
        /// </summary>
        private void RefreshIsDirty()
        {
            // Does nothing with no open project, which is the case for tools registering before
            // any project is loaded.
            if (_currentProject == null)
            {
                return;
            }

            var isDirtyDataService = false;

            lock (_syncRoot)
            {
                // Evaluated under the lock so that tools registering or unregistering do not
                // change the dictionary during the scan.
                isDirtyDataService = _dataServiceToolMapping.Values.Any(dataService => dataService.IsSaveRequired);
            }

            // One dirty source is enough; for example, a clean project and graph with one data
            // service that needs saving still report dirty.
            var isDirty = isDirtyDataService || _currentProject.IsDirty || _currentToolSuiteProject?.IsDirty == true;

            OnIsDirtyChanged(this, new IsDirtyChangedEventArgs(isDirty));
            _logger.Debug($"IsDirty = {isDirty}");
        }

        /// <summary>
        /// Loads the tool suite project asynchronously.
        /// </summary>
        /// <param name="project">The project.</param>
        private Task<ToolSuiteProject> LoadToolSuiteProjectAsync(Project project)
        {
            // Parses on the thread pool and returns null when the project has no
            // "ToolSuiteProject" resource, leaving the caller to create an empty graph.
            return Task.Run(() =>
            {
                // Load Graph Data
                var itemElement = project.ResourceProvider.Resources.FirstOrDefault(item => item.Key == "ToolSuiteProject");

                // Avoid exception in case no Graph Data present - used for test procedure
                if (itemElement == null)
                {
                    return null;
                }

                // The resource stream is disposed after Load, so ToolSuiteProject must read
                // everything it needs during that call.
                using (Stream stream = itemElement.CreateDataStream())
                {
                    var toolSuiteProject = new ToolSuiteProject();
                    toolSuiteProject.Load(stream);

                    return toolSuiteProject;
                }
            });
        }

        private Task LoadCurrentToolSuiteProjectAsync(ToolSuiteProject previewToolSuiteProject = null)
        {
            // The whole load runs on the data model runner, so it cannot overlap a save or close.
            return _dataModelRunner.Run(async () =>
            {
                // SetCurrentProject should already have cleared the graph; if not, this only logs
                // and continues.
                if (CurrentToolSuiteProject != null)
                {
                    _logger.Error("Assertion error (CurrentToolSuiteProject != null) in LoadToolSuiteProject.\n");
                }
                
                _logger.Debug($"Opening Project");

                // Collects every started load so that all of them are awaited, and their data sets
                // kept for disposal, even when a later step throws.
                var funcToolDataTasks = new List<Task<IEnumerable<IDataSet>>>();

                var exceptions = new List<Exception>();

                try
                {
                    // Resets tools the new project does not use; the function tool data load is
                    // then started without waiting for it.
                    await ResetFunctionToolsAsync();
                    funcToolDataTasks.Add(LoadFunctionToolDataAsync());

                    var loadedToolSuiteProject = previewToolSuiteProject ?? await LoadToolSuiteProjectAsync(_currentProject);
                    if (loadedToolSuiteProject != null)
                    {
                        // With a custom delegate, the fresh graph is assigned first so that
                        // vertices the delegate adds are already mirrored into _currentProject by
                        // the setter's handlers.
                        if (CustomProjectLoadDelegate != null)
                        {
                            CurrentToolSuiteProject = new ToolSuiteProject();
                            CustomProjectLoadDelegate.Invoke(loadedToolSuiteProject, CurrentToolSuiteProject).Wait();
                        }
                        else
                        {
                            CurrentToolSuiteProject = loadedToolSuiteProject;
                        }
                    }
                    else
                    {
                        CurrentToolSuiteProject = new ToolSuiteProject();
                    }

                    // Each component's data service is given the project name before any data
                    // reaches it.
                    foreach (var component in CurrentToolSuiteProject.Components)
                    {
                        component.DataService?.SetProjectName(_currentProject.Name);
                    }

                    foreach (var component in _currentProject.Components)
                    {
                        // Components of the Project without a matching graph vertex get no data
                        // loaded.
                        var suiteComponent = CurrentToolSuiteProject.Components.FirstOrDefault(c => c.Id == component.InstanceGuid);
                        if (suiteComponent != null)
                        {
                            funcToolDataTasks.Add(LoadDataAsync(suiteComponent.DataService, DataScope.SuiteComponent, component, component.InstanceGuid));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors from the setup phase are kept instead of rethrown, so the loads
                    // already started still complete.
                    exceptions.Add(ex);
                }

                // Cleanup last _loadedDataSets
                DisposeLoadedDataSets();

                // ApplyExceptionHandler receives a lambda that adds each failed task's exception
                // to the same list, and the loads that succeeded still return data sets.
                var results = await Task.WhenAll(funcToolDataTasks.Select(t => t.ApplyExceptionHandler((ex) => exceptions.Add(ex))));
                // Null results are dropped; the remaining data sets are kept until the next load,
                // save or close disposes them.
                _loadedDataSets = results.Where(items => items != null).SelectMany(items => items).ToArray();

                if (exceptions.Count > 0)
                {
                    // All setup and load failures are reported together after the loaded data has
                    // been stored.
                    throw new AggregateException(exceptions);
                }

                _logger.Info($"Opened Project Id: {CurrentToolSuiteProject?.Id}; Number of Components: {CurrentToolSuiteProject?.Components?.Count()}");
            });
        }

        private async Task ResetFunctionToolsAsync(bool resetAll = false)
        {
            // Tool GUIDs used by the current project; these tools keep their state unless resetAll
            // is set.
            var componentGuids = _currentProject.Tools.Select(t => t.Guid).ToHashSet();
            var resetTasks = new List<Task>();
            foreach (var toolMonitor in _toolManager.FunctionToolMonitors)
            {
                if (toolMonitor.Instance != null && TryGetDataService(toolMonitor.Instance, out var service))
                {
                    (service as IToolDataService1)?.SetProjectName(_currentProject.Name);

                    // For example, on a project switch a function tool absent from the outgoing
                    // project's Tools is reset, while one it lists is left alone.
                    if (resetAll || !componentGuids.Contains(toolMonitor.Token.Manifest.ToolGuid))
                    {
                        resetTasks.Add(service.ResetAsync());
                    }
                }
            }

            // Resets run concurrently, and the method returns when all of them have finished.
            await Task.WhenAll(resetTasks.ToArray());
        }

        private async Task<IEnumerable<IDataSet>> LoadFunctionToolDataAsync()
        {
            var loadTasks = new List<Task<IEnumerable<IDataSet>>>();
            foreach (var tool in _currentProject.Tools)
            {
                var toolInstance = _toolManager.GetFunctionTool(tool.Guid);
                
                IToolDataService dataService = null;
                // Data goes straight to the live service only if the tool is instantiated and
                // registered, and, for the CodeSys tool, only while it is not disabled.
                if (toolInstance != null && TryGetDataService(toolInstance, out dataService) && (tool.Guid != ToolSuiteConstants.ToolGuid.CodeSys || !CodesysIsDisabled))
                {
                    loadTasks.Add(LoadDataAsync(dataService, DataScope.Tool, tool, tool.Guid));
                }
                else
                {
                    if (dataService != null)
                    {
                        // This is reached with a live service only when the CodeSys tool is
                        // disabled, because TryGetDataService has already filled dataService; that
                        // service is reset so it keeps no old project data.
                        await dataService.ResetAsync();
                    }

                    // Use proxy to store data and load it during tool provisioning
                    dataService = new DataServiceProxy();

                    loadTasks.Add(LoadDataAsync(dataService, DataScope.Tool, tool, tool.Guid));
                    // Recorded so that SaveCurrentToolSuiteProject writes the proxy's data back
                    // and the tool's data survives a save.
                    _functionToolData.Add((tool.Guid, dataService));
                }
            }

            var results = await Task.WhenAll(loadTasks);
            // Flattens the data sets of every tool into one sequence for the caller to track and
            // dispose.
            return results.SelectMany(r => r);
        }

        private void SaveCurrentToolSuiteProject(Uri location, SaveContext context = SaveContext.Project)
        {
            _dataModelRunner.Run(async () =>
            {
                // Data sets from the last load are disposed before their resources get new stream
                // functions.
                DisposeLoadedDataSets();
                var projectName = Path.GetFileNameWithoutExtension(location.LocalPath);

                foreach (var component in _currentToolSuiteProject.Components)
                {
                    component.DataService?.SetProjectName(projectName);
                }

                // The entry assembly version goes into the project's version list, or "unknown"
                // when there is no entry assembly.
                var version = Assembly.GetEntryAssembly()?.GetName().Version.ToString() ?? "unknown";
                UpdateVersionsMetadata(_currentProject, version);

                var saveTasks = new List<Task>();

                // Project components with no matching graph vertex are removed together with their
                // metadata entry. ToList copies the sequence first because the loop removes from
                // the collection it came from.
                foreach (var component in _currentProject.Components.Where(c => _currentToolSuiteProject.Components.All(c1 => c1.Id != c.InstanceGuid)).ToList())
                {
                    _currentProject.RemoveComponent(component);
                    if (_currentProject.Metadata.ContainsKey(component.Guid.ToString()))
                    {
                        _currentProject.RemoveMetadataEntry(component.Guid.ToString());
                    }
                }

                foreach (var component in _currentToolSuiteProject.Components)
                {
                    saveTasks.Add(SaveComponentAsync(component, projectName, context));
                }

                // The graph is stored lazily: SaveGraph is called when the project writes the
                // resource, not here.
                var itemElement = _currentProject.ResourceProvider.Resources.FirstOrDefault(item => item.Key == "ToolSuiteProject");
                if (itemElement == null)
                {
                    _currentProject.AddResource("ToolSuiteProject", SaveGraph);
                }
                else
                {
                    itemElement.SetDataStreamFunction(SaveGraph);
                }

                // Component saves complete before the function tool saves begin.
                await Task.WhenAll(saveTasks.ToArray());
                saveTasks.Clear();
                
                foreach (var toolMonitor in _toolManager.FunctionToolMonitors)
                {
                    saveTasks.Add(SaveFunctionToolAsync(toolMonitor, projectName, context));
                }
                
                // Proxy-held data is saved with an empty instance GUID in the scope of its project
                // tool element.
                saveTasks.AddRange(_functionToolData.Select(toolDataService => SaveToolDataAsync(toolDataService.Item2, toolDataService.Item1, Guid.Empty, projectName, context)));

                await Task.WhenAll(saveTasks.ToArray());
            }).WaitEx();
        }

        private void OnDataServiceSaveRequiredChanged(object sender, SaveRequiredEventArgs e)
        {
            // Any data service change recomputes the combined dirty state rather than trusting the
            // single event.
            RefreshIsDirty();
        }

        private void OnFunctionToolInitialized(ITool tool)
        {
            RegisterHandleSaveRequired(tool);
        }

        private void OnFunctionToolRemoving(ITool tool)
        {
            lock (_syncRoot)
            {
                // Tools that were never registered, because they had no data service, are ignored
                // here.
                if (_dataServiceToolMapping.TryGetValue(tool, out var service))
                {
                    _logger.Debug($"Removing data service of tool {tool.GetHashCode()}");
                    service.IsSaveRequiredChanged -= OnDataServiceSaveRequiredChanged;
                    _dataServiceToolMapping.Remove(tool);
                }
            }
            // Recomputed after removal, so a dirty service that leaves no longer keeps the project
            // dirty.
            RefreshIsDirty();
        }

        private void AddToRecentProjects(Uri location)
        {
            // A null location is ignored instead of reaching the provider.
            if (location == null)
            {
                return;
            }

            RecentProjectsProvider?.AddRecentProjectUri(location);
        }

        private void AddToRecentArchives(Uri location)
        {
            if (location == null)
            {
                return;
            }

            RecentArchivesProvider?.AddRecentProjectUri(location);
        }

        /// <summary>
        /// Called when a component/vertex was removed from the component graph.
        /// </summary>
        /// <param name="vertex">The vertex.</param>
        private void ComponentGraph_VertexRemoved(SuiteComponent vertex)
        {
            // A vertex with no matching Project component changes nothing.
            var projectComponent = _currentProject.Components.FirstOrDefault(c => c.InstanceGuid == vertex.Id);

            if (projectComponent != null)
            {
                _currentProject.RemoveComponent(projectComponent);
                // The component's metadata entry, keyed by the vertex id, is removed with it.
                if (_currentProject.Metadata.ContainsKey(vertex.Id.ToString()))
                {
                    _currentProject.RemoveMetadataEntry(vertex.Id.ToString());
                }
            }
        }

        /// <summary>
        /// Called when a new vertex/component was added to the project component graph.
        /// </summary>
        /// <param name="vertex">The vertex.</param>
        private void ComponentGraph_VertexAdded(SuiteComponent vertex)
        {
            // The check skips vertices that already have a component, for example when a loaded
            // graph matches the project it came from.
            if (_currentProject.Components.All(c => c.InstanceGuid != vertex.Id))
            {
                _currentProject.AddComponent(vertex.Id, vertex.ToolGuid);
            }
        }
      
        private void CurrentToolSuiteProjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsDirty changes of the graph matter here; other property changes are ignored.
            if (e.PropertyName == nameof(_currentToolSuiteProject.IsDirty))
            {
                RefreshIsDirty();
            }
        }

        private Stream SaveGraph()
        {
            // Each call builds a new stream, and the resource reader owns it.
            var stream = new SegmentedMemoryStream(65536);
            CurrentToolSuiteProject.Save(stream);
            // Rewound so that the reader starts at the first byte of the saved graph.
            stream.Position = 0;
            return stream;
        }

        private Task SaveComponentAsync(SuiteComponent component, string projectName, SaveContext context)
        {
            // Only components linked to a device tool get a version entry, taken from the manifest
            // of the monitor whose instance is that tool.
            if (component.LinkedTool != null)
            {
                _logger.Info($"(4657916)Saving component {component.Name}({component.Id}) (Update) start");

                var compPlugin = _toolManager.DeviceToolMonitors.FirstOrDefault(plugin => plugin.Instance != null && plugin.Instance.Equals(component.LinkedTool));
                var projectComponent = _currentProject.Components.FirstOrDefault(cmp => cmp.InstanceGuid.Equals(component.Id));
                // The version is null when no device tool monitor matches, and it is stored that
                // way.
                var version = compPlugin?.Token.Manifest.Version;
                UpdateVersionsMetadata(projectComponent, version);

                _logger.Info($"(4657916)Saving component {component.Name}({component.Id}) (Update) end");
            }

            // Every component's data is saved in its own instance scope, whether or not it has a
            // linked tool.
            return SaveToolDataAsync(component.DataService, component.ToolGuid, component.Id, projectName, context);
        }

        /// <summary>
        /// Saves the function tool asynchronous.
        /// </summary>
        /// <param name="monitor">the obstract tool of the function tool</param>
        /// <param name="projectName">the name of the project.</param>
        /// <returns></returns>
        private Task SaveFunctionToolAsync(IToolMonitor monitor, string projectName, SaveContext context)
        {
            // Function tool is enabled
            var instance = monitor.Instance;
            // Tools with no instance, tools listed as disabled and tools with no data service are
            // skipped, and a completed task is returned.
            if (instance == null || 
                DisabledTools.Contains(monitor.Token.Manifest.ToolGuid) || 
                !TryGetDataService(instance, out var dataService))  
            {
                return Task.CompletedTask;
            }

            // Update Version of Tool in metadata
            string functionToolGuid = monitor.Token.Manifest.ToolGuid.ToString();
            // The version is recorded on the project's tool element; if the project has no element
            // for this tool, UpdateVersionsMetadata logs an error and nothing is recorded.
            Tool projComponent = _currentProject.Tools.FirstOrDefault(comp => comp.Guid == Guid.Parse(functionToolGuid));
            UpdateVersionsMetadata(projComponent, monitor.Token.Manifest.Version);

            return SaveToolDataAsync(dataService, monitor.Token.Manifest.ToolGuid, monitor.InstanceGuid, projectName, context);
        }

        /// <summary>
        /// Adds version to the element's JSON list under VERSIONSMETADATAKEY, creating the list if
        /// missing. A null element is logged and ignored.
        /// </summary>
        private void UpdateVersionsMetadata(ProjectElement element, String version)
        {
            if (element == null)
            {
                _logger.Error("Error while saving Version!");
                return;
            }

            if (!element.Metadata.TryGetValue(VERSIONSMETADATAKEY, out var versions))
            {
                // A first save stores a one-item list; for example, version "1.0" gives ["1.0"].
                versions = JsonConvert.SerializeObject(new List<string>() { version });
                element.AddMetadataEntry(VERSIONSMETADATAKEY, versions);
            }
            else
            {
                List<String> versionsList = JsonConvert.DeserializeObject<List<String>>(versions);

                // Versions are appended only once; for example, ["1.0"] with "1.1" becomes
                // ["1.0","1.1"], and saving "1.1" again changes nothing. A stored value that
                // deserializes to null is left as it is.
                if (versionsList != null && !versionsList.Any(ver => ver.Equals(version)))
                {
                    versionsList.Add(version);
                    versions = JsonConvert.SerializeObject(versionsList);
                    element.ModifyMetadataEntry(VERSIONSMETADATAKEY, versions);
                }
            }
        }

        private async Task SaveToolDataAsync(IToolDataService toolDataService, Guid toolGuid, Guid instanceGuid, string projectName, SaveContext context)
        {
            _logger.Info($"(4657916)Saving component {instanceGuid} (DataSaving) Start");
            // A new transaction for each save collects the data sets that the service wants to
            // persist or delete.
            var transaction = new ToolDataTransaction();

            _logger.Info($"(4657916)Saving component {instanceGuid} (SetProjectName) Start");

            if (toolDataService is IToolDataService1 dataService)
            {
                dataService.SetProjectName(projectName);
            }

            _logger.Info($"(4657916)Saving component {instanceGuid} (SetProjectName) End");

            try
            {
                _logger.Info($"(4657916)Saving component {instanceGuid} in plugin Start");
                var contextDataService = toolDataService as IToolDataService2;
                // Services implementing IToolDataService2 are told whether this is a project save
                // or an archive; others get the plain SaveAsync.
                await (contextDataService != null ? contextDataService.SaveAsync(transaction, context) : toolDataService.SaveAsync(transaction));
                _logger.Info($"(4657916)Saving component {instanceGuid} in plugin End");

                // The transaction is applied only after the service's save succeeded; persisted
                // sets are applied before deletions.
                UpdateDataSets(transaction, toolGuid, instanceGuid);
                DeleteObsoleteDataSets(transaction, toolGuid, instanceGuid);
            }
            catch (Exception ex)
            {
                _logger.Error($"Error while saving ToolData: ToolGuid = '{toolGuid}', InstanceGuid = '{instanceGuid}'!", ex);
                // Rethrown after logging, so the Task.WhenAll in the caller fails as well.
                throw;
            }

            _logger.Info($"(4657916)Saving component {instanceGuid} (DataSaving) End");
        }

        private void DisposeLoadedDataSets()
        {
            // Cleanup last _loadedDataSets
            if (_loadedDataSets != null)
            {
                foreach (var dataSet in _loadedDataSets)
                {
                    dataSet.Dispose();
                }

                // Set to null so a second call does not dispose the same data sets again.
                _loadedDataSets = null;
            }
        }

        /// <summary>
        /// Trys the get data service instance.
        /// </summary>
        /// <param name="tool">The tool.</param>
        /// <param name="dataService">The data service.</param>
        /// <returns></returns>
        private bool TryGetDataService(ITool tool, out IToolDataService dataService)
        {
            lock (_syncRoot)
            {
                // Lookup under the same lock that registration and removal use.
                return _dataServiceToolMapping.TryGetValue(tool, out dataService);
            }
        }

        /// <summary>
        /// Registers the handle save required.
        /// </summary>
        /// <param name="tool">The tool.</param>
        private void RegisterHandleSaveRequired(ITool tool)
        {
            // Blocks until the tool answers the service request; a tool that returns no data
            // service is not tracked.
            var dataService = tool.GetServiceAsync<IToolDataService>().ResultEx();

            if (dataService != null)
            {
                lock (_syncRoot)
                {
                    _logger.Debug($"Adding data service of tool {tool.GetHashCode()}");
                    // Dictionary.Add throws if the same tool instance is registered a second time.
                    _dataServiceToolMapping.Add(tool, dataService);
                }

                // Subscribed outside the lock; the dirty state is then recomputed so that a new
                // service already needing a save is taken into account.
                dataService.IsSaveRequiredChanged += OnDataServiceSaveRequiredChanged;
                RefreshIsDirty();
            }
        }

        private void DeleteObsoleteDataSets(ToolDataTransaction transaction, Guid toolIdentifier, Guid instanceIdentifier)
        {
            foreach (var identifier in transaction.DataSetsToDelete)
            {
                // ToolSuite-scoped data sets live on the project itself; other scopes are looked
                // up without being created, and a missing element is skipped.
                if (identifier.DataScope != DataScope.ToolSuite)
                {
                    GetProjectElementOrDefault(toolIdentifier, instanceIdentifier, identifier.DataScope)?.RemoveResource(identifier.Identifier);
                }
                else
                {
                    _currentProject.RemoveResource(identifier.Identifier);
                }
            }
        }

        private void UpdateDataSets(ToolDataTransaction transaction, Guid toolIdentifier, Guid instanceIdentifier)
        {
            foreach (var dataSet in transaction.DataSetsToPersist)
            {
                // Creates the component or tool element if needed; for the ToolSuite scope p stays
                // null and the project itself is used.
                ProjectElement p = dataSet.DataScope != DataScope.ToolSuite ? GetOrCreateProjectElement(toolIdentifier, instanceIdentifier, dataSet.DataScope) : null;
                ResourceElement resource = null;
                if (p != null)
                {
                    ResourceElement r = p.ResourceProvider.Resources
                        .FirstOrDefault(res => res.Key == dataSet.Identifier);
                    // A missing resource is added under the data set's identifier; an existing one
                    // is reused, so a key never appears twice.
                    if (r == null)
                    {
                        var createFunction = dataSet.CreateDataStream;
                        r = p.AddResource(dataSet.Identifier, createFunction);
                    }

                    resource = r;
                }
                else if (dataSet.DataScope == DataScope.ToolSuite)
                {
                    ResourceElement r = _currentProject.ResourceProvider.Resources.FirstOrDefault(res => res.Key == dataSet.Identifier);
                    if (r == null)
                    {
                        var createFunction = dataSet.CreateDataStream;
                        r = _currentProject.AddResource(dataSet.Identifier, createFunction);
                    }

                    resource = r;
                }

                if (resource.Metadata != null)
                {
                    // Keys are copied with ToArray because the loop removes entries from the same
                    // dictionary.
                    foreach (string metaKey in resource.Metadata.Keys.ToArray())
                    {
                        resource.RemoveMetadataEntry(metaKey);
                    }
                }

                // Stored metadata is replaced wholesale by the data set's metadata, so keys the
                // service dropped disappear.
                if (dataSet.Metadata != null)
                {
                    foreach (KeyValuePair<string, string> kvp in dataSet.Metadata)
                    {
                        resource.AddMetadataEntry(kvp.Key, kvp.Value);
                    }
                }

                // The stream function is set for reused and new resources alike, so the latest
                // data set supplies the content.
                resource.SetDataStreamFunction(dataSet.CreateDataStream);
                // Resources on a tool element are owned by the tool GUID, all others by the
                // instance GUID; for example, a function tool's data is owned by its tool GUID
                // rather than by monitor.InstanceGuid.
                resource.OwnerGuid = p is Tool ? toolIdentifier : (Guid?)instanceIdentifier;
            }
        }

        /// <summary>
        /// Load tool data asynchronously.
        /// </summary>
        /// <param name="dataService">the data service.</param>
        /// <param name="dataScope">scope of data</param>
        /// <param name="projectElement">the project element.</param>
        /// <param name="targetGuid">The target GUID.</param>
        private async static Task<IEnumerable<IDataSet>> LoadDataAsync(IToolDataService dataService, DataScope dataScope, ProjectElement projectElement, Guid targetGuid)
        {
            // The resources are copied with ToList so that removing one inside the projection does
            // not disturb the enumeration.
            var resourceElements = projectElement.ResourceProvider.Resources.ToList();

            var dataSets = resourceElements.Select(resource =>
            {
                try
                {
                    return new ResourceDataSet(resource, null, targetGuid, dataScope);
                }
                catch (FileNotFoundException ex)
                {
                    // This special handling should allow to skip a missing file. In this case the data 
                    // transfer during the project load phase to the CODESYS product will fail.
                    if (ex.FileName.ToLower().Contains(ToolSuiteConstants.ToolGuid.CodeSys.ToString()) && ex.FileName.EndsWith(".compileinfo"))
                    {
                        projectElement.RemoveResource(resource.Key);
                        return null;
                    }
                    else
                    {
                        // Any other missing file aborts the whole load for this element.
                        throw;
                    }
                }
            }).Where(ds => ds != null).ToList();

            // The service is called only when there is at least one data set, so an element
            // without resources leaves the service as it is.
            if (dataSets.Any())
            {
                await dataService.LoadAsync(dataSets);
            }

            // The data sets are returned so that the caller can dispose them later; they are not
            // disposed here.
            return dataSets;
        }

        private ProjectElement GetOrCreateProjectElement(Guid toolIdentifier, Guid instanceIdentifier, DataScope dataScope)
        {
            ProjectElement projectElement = null;

            switch (dataScope)
            {
                case DataScope.SuiteComponent:
                    projectElement = _currentProject.Components.FirstOrDefault(c => c.InstanceGuid == instanceIdentifier) ??
                                     _currentProject.AddComponent(instanceIdentifier, toolIdentifier);
                    break;
                case DataScope.Tool:
                    projectElement = _currentProject.Tools.FirstOrDefault(t => t.Guid == toolIdentifier) ??
                                     _currentProject.AddTool(instanceIdentifier.ToString(), toolIdentifier);
                    break;
                // ToolSuite scope has no element; callers use the project itself.
                case DataScope.ToolSuite:
                    break;
            }

            return projectElement;
        }

        /// <summary>
        /// Same lookup as GetOrCreateProjectElement but never adds an element, so deletions cannot
        /// create empty elements.
        /// </summary>
        private ProjectElement GetProjectElementOrDefault(Guid toolIdentifier, Guid instanceIdentifier, DataScope dataScope)
        {
            ProjectElement projectElement = null;

            switch (dataScope)
            {
                case DataScope.SuiteComponent:
                    projectElement = _currentProject.Components
                        .FirstOrDefault(c => c.InstanceGuid == instanceIdentifier);
                    break;
                case DataScope.Tool:
                    projectElement = _currentProject.Tools.FirstOrDefault(t => t.Guid == toolIdentifier);

                    break;
                case DataScope.ToolSuite:
                    break;
            }

            return projectElement;
        }

        public async Task<IEnumerable<ProjectDescriptor>> GetProjectDescriptorsFromPathAsync(Uri location)
        {
            var projectList = new List<ProjectDescriptor>();

            // Only the first folder-based source handler is asked; without one the result is null,
            // not an empty list.
            var hanlder = _sourceHandlerRepository.ProjectSourceHandlers.FirstOrDefault(h => h is FolderBasedProjectSourceHandler);
            if (hanlder == null)
            {
                return null;
            }

            var projs = await hanlder.GetMultipleProjectDescriptorsAsync(location);
            projectList.AddRange(projs);

            return projectList;
        }
    }
}
