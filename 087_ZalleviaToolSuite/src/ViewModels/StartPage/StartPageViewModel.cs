/*
 * Backs the start page: it builds shortcut tiles for opening the last or a new project, importing,
 * scanning and installing plug-ins, adds a tile for installing the Codesys function tool once
 * function-tool tokens exist, and keeps a list of up to ten recent projects. Every route into an
 * existing project passes through OpenProject. That method shows a progress dialog and loads
 * through IProjectManager. On failure it reloads the recent list, shows an error and switches the
 * operation mode back to StartPage. ExecuteStartupActionAsync runs the configured startup action
 * after the component manager has finished initialising. Setting-change and operation-mode events
 * keep the tiles' default flags and the recent list in step.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.CoDeSys.Contract;
using Zallevia.DialogService;
using Zallevia.Suite.Design;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.ToolSuite.Core.Managers.OperationMode;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.ProjectManagement.Exceptions;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Importer;
using Zallevia.ToolSuite.Managers.FunctionTool;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.CodeSys;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using log4net;

namespace Zallevia.ToolSuite.ViewModels.StartPage
{
    /// <summary>
    /// Binds the start page to the project, operation-mode, settings, telemetry and function-tool
    /// managers taken from SystemInstances.
    /// </summary>
    public class StartPageViewModel : BindableBase
    {
        private readonly SystemInstances _systemInstances;

        private IProjectManager ProjectManager;
        private IOperationModeManager _operationModeManager;
        private readonly FunctionToolManager _functionToolManager;
        /// <summary>
        /// Local path of the folder the open-file dialog starts in; it is created on demand before
        /// the dialog is shown.
        /// </summary>
        private readonly string _defaultPath;
        private readonly string _projectFileFilter;

        private ISettingsManager _settingsManager;
        readonly StartPageShortcutItem _loadLastProjectItem;
        readonly StartPageShortcutItem _openNewProjectItem;
        readonly StartPageShortcutItem _scanItem;
        readonly StartPageShortcutItem _installPluginItem;
        readonly StartPageShortcutItem _importItem;
        /// <summary>
        /// Stays null until SetupFunctionToolMenuItemsAsync runs with tokens available; the null
        /// check there keeps the tile from being added twice.
        /// </summary>
        private StartPageShortcutItem _installCodesysItem;
        /// <summary>
        /// True while OpenInstallCodesysActionAsync is in progress; it disables the install tile
        /// through CanCodesysInstallationExecute.
        /// </summary>
        bool _isCodesysInstallationRunning;
        /// <summary>
        /// Read directly by the scan tile's can-execute delegate, so changes must go through
        /// IsScanAvailable to trigger a requery.
        /// </summary>
        private bool _isScanAvailable;
        /// <summary>
        /// Recent projects, newest first as delivered by the provider; the first entry is treated
        /// as the last used project.
        /// </summary>
        private List<IProjectMetadata> _projectList;
        private readonly Log _log = new Log(typeof(StartPageViewModel));

        /// <summary>
        /// Subscribes to the mediator and to manager events, builds the fixed tiles, then fills
        /// ProjectList synchronously. The last-project tile's can-execute calls ProjectList.Any(),
        /// so the list must be loaded before the UI queries that command.
        /// </summary>
        public StartPageViewModel(SystemInstances systemInstances, Uri defaultFilePath, string projectFileFilter)
        {
            _systemInstances = systemInstances;
            // Registration lets the mediator deliver messages to the attributed sink method
            // SetupFunctionToolMenuItems.
            _systemInstances.Mediator.Register(this);
            _functionToolManager = _systemInstances.Create<FunctionToolManager>();
            _defaultPath = defaultFilePath.LocalPath;
            _projectFileFilter = projectFileFilter;

            ProjectManager = _systemInstances.Get<IProjectManager>();
            _operationModeManager = _systemInstances.Get<IOperationModeManager>();
            _operationModeManager.OperationModeChanging += OnOperationModeChanging;
            _settingsManager = _systemInstances.SettingsManager;
            _settingsManager.OnSettingChanged += OnSettingChanged;

            // The first three tiles use the overload that takes an initial default flag and a
            // set-as-default command. That command receives the tile itself as its parameter. The
            // plug-in and import tiles use the shorter overload and have neither.
            _loadLastProjectItem = new StartPageShortcutItem(
                Resources.Suite_LastUsedProjectCaption,
                Resources.Suite_LastUsedProjectDescription,
                "file-empty2",
                _settingsManager.StartupMode == StartupMode.LastProject,
                new RelayCommand(o => OpenLastUsedProjectActionAsync().ApplyExceptionHandler(), o => ProjectList.Any()),
                new RelayCommand(src => SetAsDefaultCommandAction(src as StartPageShortcutItem, StartupMode.LastProject)),
                StartPageAutomationIds.OpenLastUsedProjectId);

            _openNewProjectItem = new StartPageShortcutItem(
                Core.Properties.Resources.SuiteCore_BootstrapperNewProject,
                 Resources.Suite_NewProject_Description,
                "file-empty",
                _settingsManager.StartupMode == StartupMode.NewProject,
                new RelayCommand(OpenNewProjectAction),
                new RelayCommand(src=> SetAsDefaultCommandAction(src as StartPageShortcutItem, StartupMode.NewProject)),
                StartPageAutomationIds.OpenNewProjectId);

            _scanItem = new StartPageShortcutItem(
                Resources.Suite_ScanCaption,
                 Resources.Suite_ScanDescription,
                "search",
                _settingsManager.StartupMode == StartupMode.Scan,
                new RelayCommand(OpenScanAction, o => _isScanAvailable),
                new RelayCommand(src => SetAsDefaultCommandAction(src as StartPageShortcutItem, StartupMode.Scan)),
                StartPageAutomationIds.OpenScanId);

            _installPluginItem = new StartPageShortcutItem(
                Resources.Suite_InstallPluginsCaption,
                 Resources.Suite_InstallPluginsDescription,
                "database2",
                new RelayCommand(OpenInstallPluginAction),
                StartPageAutomationIds.OpenInstallPluginId);

            _importItem = new StartPageShortcutItem(
                Resources.Suite_ImportStartPageCaption,
                 Resources.Suite_ImportStartPageDescription,
                "download2",
                new RelayCommand(OpenImportAction),
                StartPageAutomationIds.OpenImportId);


            // Collection order is display order; the Codesys tile is appended at the end later,
            // when it is created.
            ShortcutItems = new ObservableCollection<StartPageShortcutItem>
            {
                _loadLastProjectItem,
                _openNewProjectItem,
                _importItem,
                _scanItem,
                _installPluginItem,
            };

            LoadProjectList();

            // RelayCommand takes synchronous delegates, so the async actions are started and their
            // tasks passed to ApplyExceptionHandler instead of being awaited.
            OpenSelectedProject = new RelayCommand(o => OpenSelectedProjectActionAsync(o).ApplyExceptionHandler());
            OpenProjectCommand = new RelayCommand(o => OpenProjectActionAsync().ApplyExceptionHandler());

        }

        /// <summary>
        /// Setting a new value forces WPF to re-evaluate every command's can-execute, which
        /// re-enables or disables the scan tile; setting the same value does nothing.
        /// </summary>
        public bool IsScanAvailable
        {
            get { return _isScanAvailable; }
            set
            {
                if (_isScanAvailable != value)
                {
                    _isScanAvailable = value;
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        /// <summary>
        /// Reads and writes go straight to the settings manager; no property-change notification is
        /// raised here.
        /// </summary>
        public int RecentProjectsWidth
        {
            get { return _systemInstances.SettingsManager.RecentProjectsWidth; }
            set { _systemInstances.SettingsManager.RecentProjectsWidth = value; }
        }

        public ICommand OpenProjectCommand { get; }

        public string AppVersion => $"V{Assembly.GetExecutingAssembly().GetName().Version}";

        public ICommand OpenSelectedProject { get; }

        public ObservableCollection<StartPageShortcutItem> ShortcutItems { get; }

        public List<IProjectMetadata> ProjectList
        {
            get => _projectList;
            // Only LoadProjectListAsync replaces the list, always as a whole new instance.
            private set => SetProperty(ref _projectList, value);
        }

        /// <summary>
        /// Runs once at launch: first waits for the component manager initialisation, then performs
        /// the action for the given startup mode.
        /// </summary>
        public async Task ExecuteStartupActionAsync(StartupMode mode)
        {
            var cdsComponentManagerInitTask = _systemInstances.CodesysManager.ComponentManagerInitTask;
            // If initialisation is still running, the start page is shown behind a progress dialog
            // while waiting. An Error result ends the method with no startup action, leaving the
            // start page in place. If initialisation has already finished, no dialog appears and
            // the mode is not touched before the switch.
            if (!cdsComponentManagerInitTask.IsCompleted)
            {
                _operationModeManager.SetOperationMode(OperationMode.StartPage);
                using (var progress = new LazyProgressDialog(_systemInstances.DialogService))
                {
                    await progress.UpdateAsync(Core.Properties.Resources.SuiteCore_PreparingCODESYS, Core.Properties.Resources.SuiteCore_PreparingCodesysMessage);
                    if (await cdsComponentManagerInitTask == ControlResult.Error)
                    {
                        return;
                    }
                }
            }

            switch (mode)
            {
                case StartupMode.Undefined:
                    _operationModeManager.SetOperationMode(OperationMode.StartPage);
                    break;
                case StartupMode.LastProject:
                    await OpenLastUsedProjectActionAsync();
                    break;
                case StartupMode.NewProject:
                    OpenNewProjectAction(this);
                    break;
                // Scan first creates a project and enters Project mode, then switches to Scan;
                // OpenScanAction would create a project only if none existed.
                case StartupMode.Scan:
                    OpenNewProjectAction(this);
                    OpenScanAction(this);
                    break;
                case StartupMode.ExternalProject:
                    await OpenExternalProjectAsync();
                    break;
                case StartupMode.ExternalImport:
                    await ImportExternalProjectAsync();
                    break;
                // Any mode not listed, like Undefined, just shows the start page.
                default:
                    _operationModeManager.SetOperationMode(OperationMode.StartPage);
                    break;
            }
        }

        /// <summary>
        /// Reacts only to the StartupMode setting. It clears every tile's flag, then marks at most
        /// one tile as default. Modes without a tile, such as Undefined or ExternalProject, leave
        /// all tiles unmarked.
        /// </summary>
        void OnSettingChanged(SettingChangedEventArgs eventArgs)
        {
            if (eventArgs.SettingName == "StartupMode")
            {
                foreach (var item in ShortcutItems)
                {
                    item.IsDefault = false;
                }

                switch (_settingsManager.StartupMode)
                {
                    case StartupMode.LastProject:
                        _loadLastProjectItem.IsDefault = true;
                        break;
                    case StartupMode.NewProject:
                        _openNewProjectItem.IsDefault = true;
                        break;
                    case StartupMode.Scan:
                        _scanItem.IsDefault = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Entering StartPage from another mode reloads the recent list synchronously and requeries
        /// the last-project tile. Going from StartPage to NewProjectOnly creates a fresh project.
        /// All other transitions are ignored.
        /// </summary>
        void OnOperationModeChanging(OperationModeChangingEventArgs eventArgs)
        {
            if (eventArgs.NewMode == OperationMode.StartPage && eventArgs.OldMode != OperationMode.StartPage)
            {
                LoadProjectList();
                _loadLastProjectItem.RefreshCanExecute();
            }
            else if (eventArgs.NewMode == OperationMode.NewProjectOnly && eventArgs.OldMode == OperationMode.StartPage)
            {
                ProjectManager.CreateNewCurrentProject();
            }
        }

        /// <summary>
        /// The bool parameter is unused; the message only triggers the asynchronous tile setup,
        /// whose task goes to ApplyExceptionHandler.
        /// </summary>
        [MediatorMessageSink("CheckFunctionToolManager")]
        void SetupFunctionToolMenuItems(bool dummy)
        {
            SetupFunctionToolMenuItemsAsync().ApplyExceptionHandler();
        }

        /// <summary>
        /// Adds the Codesys install tile at most once, and only when the tool manager already has
        /// function-tool tokens.
        /// </summary>
        async Task SetupFunctionToolMenuItemsAsync()
        {
            _log.Debug(() => $"FunctionToolTokens exist:{ _systemInstances.ToolManager.FunctionToolTokens != null}; CodesysStartPageItem is null:{  _installCodesysItem == null}");
            if (_systemInstances.ToolManager.FunctionToolTokens != null &&
                _installCodesysItem == null
            )
            {
                var installInfo = _systemInstances.CodesysManager?.SelectedInstallInfo;

                // Description rule: with no local tool version it shows the install text. With a
                // local version and install info it shows the version and install location, for
                // example "3.5" and "C:\Tools". With a local version but no install info it is
                // null.
                _installCodesysItem = new StartPageShortcutItem(
                    Resources.Suite_InstallCodesysCaption,
                    _functionToolManager.GetLocalToolVersion(FunctionTool.Codesys) == null ?
                    Resources.Suite_InstallCodesysDescription
                    : installInfo != null ? string.Format(Resources.Suite_CodesysVersionInstalled, installInfo.DisplayVersion, installInfo.InstallLocation)
                    : null,
                    "grid6",
                    new RelayCommand(o => OpenInstallCodesysActionAsync().ApplyExceptionHandler(), o => CanCodesysInstallationExecute()),
                    StartPageAutomationIds.OpenInstallCodesysId);

                ShortcutItems.Add(_installCodesysItem);
                // Refreshes the default collection view so bound views pick up the appended tile.
                CollectionViewSource.GetDefaultView(ShortcutItems).Refresh();
                _log.Debug("Created CodesysStartPageItem and inserted it");

                // Tries at most two times to get a non-empty installation URL and stops at the
                // first success; if both come back empty, the tile keeps no URL.
                var retries = 2;
                while (retries-- > 0)
                {
                    if (!string.IsNullOrEmpty(await _systemInstances.TelemetryManager.GetCodesysInstallationUrlAsync()))
                    {
                        _installCodesysItem.CodesysDevelopmentSystemUrl = await _systemInstances.TelemetryManager.GetCodesysInstallationUrlAsync();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The install tile is enabled only while no local Codesys version is found and no
        /// installation is running.
        /// </summary>
        bool CanCodesysInstallationExecute()
        {
            return _functionToolManager.GetLocalToolVersion(FunctionTool.Codesys) == null && !_isCodesysInstallationRunning;
        }

        /// <summary>
        /// pageItem must be non-null, because its IsDefault is read first. If the tile is flagged,
        /// it becomes the only default tile and its mode is saved. If it is not flagged, the
        /// startup mode is saved as Undefined and the other tiles' flags are left unchanged.
        /// </summary>
        void SetAsDefaultCommandAction(StartPageShortcutItem pageItem, StartupMode mode)
        {
            if (pageItem.IsDefault)
            {
                foreach (var startPageItem in ShortcutItems)
                {
                    startPageItem.IsDefault = startPageItem == pageItem;
                }

                _settingsManager.StartupMode = mode;
                _settingsManager.Save();
            }
            else
            {
                _settingsManager.StartupMode = StartupMode.Undefined;
                _settingsManager.Save();
            }
        }

        /// <summary>
        /// Telemetry is sent only when an operation mode is already set, so a call made while the
        /// mode is still Undefined is not tracked. A new project is always created, replacing any
        /// current one, before switching to Project mode.
        /// </summary>
        void OpenNewProjectAction(object o)
        {
            if (_operationModeManager.OperationMode != OperationMode.Undefined)
            {
                TrackSectionEvents(TelemetryNames.SectionNewProject, _openNewProjectItem.IsDefault);
            }

            _log.Info($"Is project loaded: {ProjectManager.CurrentProject != null}");
            _log.Info("Before project loaded");
            ProjectManager.CreateNewCurrentProject();
            _log.Info("After project loaded");
            _operationModeManager.SetOperationMode(OperationMode.Project);
            _log.Info("After SetOperation");
        }

        /// <summary>
        /// A project is created only if the switch to Scan succeeds and no project is loaded, so an
        /// existing project is kept for scanning.
        /// </summary>
        public void OpenScanAction(object o)
        {
            TrackSectionEvents(TelemetryNames.SectionScan, _scanItem.IsDefault);

            if (_operationModeManager.SetOperationMode(OperationMode.Scan) && (ProjectManager.CurrentProject == null))
            {
                ProjectManager.CreateNewCurrentProject();
            }
        }

        /// <summary>
        /// Always replaces the current project with a new one before entering plug-in installation
        /// mode.
        /// </summary>
        public void OpenInstallPluginAction(object o)
        {
            TrackSectionEvents(TelemetryNames.SectionInstallDevicePlugIns);
            ProjectManager.CreateNewCurrentProject();
            _operationModeManager.SetOperationMode(OperationMode.PluginInstallation);
        }

        /// <summary>
        /// Returns null for a null or empty list; OpenProject treats null as a request to show the
        /// start page.
        /// </summary>
        Uri GetLastProjectUri()
        {
            Uri lastProject = null;
            if ((ProjectList != null) && (ProjectList.Any()))
            {
                lastProject = ProjectList.First().Location;
            }

            return lastProject;
        }

        /// <summary>
        /// Sends telemetry with the tile's default flag before opening, so the event is recorded
        /// even when there is no last project.
        /// </summary>
        async Task OpenLastUsedProjectActionAsync()
        {
            TrackSectionEvents(TelemetryNames.SectionLastUsedProject, _loadLastProjectItem.IsDefault);
            var lastUsedProject = GetLastProjectUri();
            await OpenProject(lastUsedProject);
        }

        /// <summary>
        /// Opens the project path given from outside the application, for example on the command
        /// line. It rejects paths longer than 1000 characters, and paths the Uri constructor cannot
        /// parse, with an error dialog and a return to the start page.
        /// </summary>
        async Task OpenExternalProjectAsync()
        {
            _log.Info($"Before open external project: {_systemInstances.ExternalProjectPathToOpen}");

            if (_systemInstances.ExternalProjectPathToOpen.Length > 1000)
            {
                _log.Error($"Tried to open external project with a too long path: {_systemInstances.ExternalProjectPathToOpen}");
                await _systemInstances.DialogService.ShowMessageDialogAsync(
                    Resources.Suite_ProjectOpenPathTooLongText,
                    Resources.Suite_ProjectOpenPathTooLongCaption,
                    DialogIcon.Error,
                    Zallevia.Suite.Design.DialogButtons.Ok);

                _operationModeManager.SetOperationMode(OperationMode.StartPage);
                return;
            }

            Uri projectUri;
            try
            {
                // A relative or malformed path makes the Uri constructor throw; that is reported
                // as an invalid target path.
                projectUri = new Uri(_systemInstances.ExternalProjectPathToOpen);
            }
            catch (Exception exception)
            {
                _log.Error("Error occurred while trying to open project from path:" + _systemInstances.ExternalProjectPathToOpen, exception);
                await _systemInstances.DialogService.ShowMessageDialogAsync(
                    string.Format(Resources.Suite_ProjectOpenPathFailedText, _systemInstances.ExternalProjectPathToOpen),
                    Resources.Suite_InvalidTargetPath,
                    DialogIcon.Error,
                    Zallevia.Suite.Design.DialogButtons.Ok);
                _operationModeManager.SetOperationMode(OperationMode.StartPage);
                return;
            }

            await OpenProject(projectUri);
        }

        /// <summary>
        /// Returns true when the load succeeded, or when an old-format file was converted and its
        /// converted copy was then opened. Otherwise it returns false after reporting the problem
        /// and returning to the start page. Exceptions are sorted into result codes: 1 for an old
        /// file format, 2 for cancellation and 3 for anything else.
        /// </summary>
        async Task<bool> OpenProject(Uri projectUri)
        {
            if (projectUri != null)
            {
                var dlg = new ProgressDialogViewModel
                {
                    Caption = Core.Properties.Resources.SuiteCore_PleaseWait,
                    Message = Resources.Suite_LoadingProject
                };
                // The progress dialog stays open until FireCompleted is called, which every path
                // below does exactly once.
                await _systemInstances.DialogService.ShowProgressDialogAsync(dlg);

                var taskResult = 0;
                try
                {
                    await ProjectManager.LoadCurrentProjectAsync(projectUri);
                    _operationModeManager.SetOperationMode(OperationMode.Project);
                    dlg.FireCompleted();
                }
                catch (OldFileFormatException)
                {
                   taskResult = 1;
                }
                catch (OperationCanceledException)
                {
                    taskResult = 2;
                }
                catch (Exception)
                {
                    taskResult = 3;
                }

                switch (taskResult)
                {
                    // An old-format file goes through the conversion dialog. If a converted path
                    // comes back, that file is opened recursively, and break then leaves the
                    // switch, so the method returns true whatever the inner call returned. If no
                    // converted path comes back, the error is reported and false is returned.
                    case 1:
                        dlg.FireCompleted();
                        var convertedProjectPath = await _systemInstances.ProjectConverterManager.ConversionDialogProcedureAsync(projectUri);
                        if (convertedProjectPath != null)
                        {
                            await OpenProject(convertedProjectPath);
                            break;
                        }
                        else
                        {
                            // The recent list is reloaded while the error dialog is open; both are
                            // awaited before the tile is requeried and the mode switches.
                            var loadReloadProjectListTask = LoadProjectListAsync();
                            await _systemInstances.DialogService.ShowMessageDialogAsync(
                                Resources.Suite_UnableToOpenProject,
                                Resources.Suite_ProjectIsInvalid, DialogIcon.Error, Zallevia.DialogService.DialogButtons.Ok);
                            await loadReloadProjectListTask;
                            _loadLastProjectItem.RefreshCanExecute();
                            _operationModeManager.SetOperationMode(OperationMode.StartPage);
                        }
                        return false;

                    // Cancellation shows no error dialog; it only refreshes the recent list and
                    // returns to the start page.
                    case 2:
                        dlg.FireCompleted();
                        await LoadProjectListAsync();
                        _loadLastProjectItem.RefreshCanExecute();
                        _operationModeManager.SetOperationMode(OperationMode.StartPage);
                        return false;

                    case 3:
                        dlg.FireCompleted();
                        var reloadProjectTask = LoadProjectListAsync();
                        await _systemInstances.DialogService.ShowMessageDialogAsync(
                            Resources.Suite_UnableToOpenProject,
                            Resources.Suite_ProjectIsInvalid, DialogIcon.Error, Zallevia.DialogService.DialogButtons.Ok);
                        await reloadProjectTask;
                        _loadLastProjectItem.RefreshCanExecute();
                        _operationModeManager.SetOperationMode(OperationMode.StartPage);
                        return false;
                }
            }
            else
            {
                _operationModeManager.SetOperationMode(OperationMode.StartPage);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses an import argument of the form "type!file" or "type!file!encodedProjectUri". For
        /// example, "SstImporter!C:\in\a.sst" imports into a new project, while a third,
        /// URL-encoded part names an existing project to open first.
        /// </summary>
        private async Task ImportExternalProjectAsync()
        {
            _log.Info($"Before import external project: {_systemInstances.ExternalProjectPathToImport}");

            FileInfo fileInfo;
            Uri projectUri = null;
            IImporter importer;
            try
            {

                // With fewer than two parts, argsParts[1] throws and the catch below reports an
                // invalid path; with more than three parts, no project Uri is read.
                var argsParts = _systemInstances.ExternalProjectPathToImport.Split('!');
                fileInfo = new FileInfo(argsParts[1]);
                importer = GetImporter(argsParts[0], argsParts[1]);

                // An unrecognised importer type is only logged; the user sees the start page with
                // no dialog.
                if (importer == null)
                {
                    _log.Error($"Unknown importer type: {argsParts[0]}");
                    _operationModeManager.SetOperationMode(OperationMode.StartPage);
                    return;
                }

                if (argsParts.Length == 3)
                {
                    projectUri = new Uri(HttpUtility.UrlDecode(argsParts[2]));
                }
            }
            catch (Exception exception)
            {
                _log.Error("Error occurred while trying to import project from path:" + _systemInstances.ExternalProjectPathToImport, exception);
                await _systemInstances.DialogService.ShowMessageDialogAsync(
                    string.Format(Resources.Suite_ProjectOpenPathFailedText, _systemInstances.ExternalProjectPathToImport),
                    Resources.Suite_InvalidTargetPath,
                    DialogIcon.Error,
                    Zallevia.Suite.Design.DialogButtons.Ok);
                _operationModeManager.SetOperationMode(OperationMode.StartPage);
                return;
            }

            await ImportProjectAsync(fileInfo, projectUri, importer);
        }

        /// <summary>
        /// Matches importerType exactly and case-sensitively against ImporterType names, returning
        /// null when nothing matches. The Xpd importer is given the file name without folder or
        /// extension, for example "C:\in\plant.xpd" gives "plant".
        /// </summary>
        private IImporter GetImporter(string importerType, string importPath)
        {
            if (importerType.Equals(ImporterType.EmsImporter.ToString()))
            {
                return new EmsImporter();
            }

            if (importerType.Equals(ImporterType.SstImporter.ToString()))
            {
                return new SstImporter();
            }

            if (importerType.Equals(ImporterType.HgoImporter.ToString()))
            {
                return new HgoImporter();
            }

            if (importerType.Equals(ImporterType.XpdImporter.ToString()))
            {
                return new Zallevia.ToolSuite.Importer.XpdImporter(Path.GetFileNameWithoutExtension(importPath));
            }

            return null;
        }

        /// <summary>
        /// Imports into the project at projectUri or, when it is null, into a new project. If
        /// opening the project fails, the method stops, because OpenProject has already shown the
        /// error and switched modes.
        /// </summary>
        private async Task ImportProjectAsync(FileInfo fileInfo, Uri projectUri, IImporter importer)
        {
            if (projectUri != null)
            {
                var isLoadedSuccessful = await OpenProject(projectUri);
                if (!isLoadedSuccessful)
                {
                    return;
                }
            }
            else
            {
                ProjectManager.CreateNewCurrentProject();
            }

            try
            {
                // The buffer is disposed as soon as the workflow completes or throws, before the
                // mode changes.
                using (var buffer = new LinkedFileBuffer(fileInfo, true))
                {
                    var importWorkflow = new ImportWorkflow(
                        importer,
                        _systemInstances.DataModelRunner,
                        _systemInstances.ProductInstallationHelper,
                        buffer);
                    await importWorkflow.ExecuteAsync();
                }

                _operationModeManager.SetOperationMode(OperationMode.Project);
            }
            catch (Exception exception)
            {
                _log.Error(exception);
                await _systemInstances.DialogService.ShowMessageDialogAsync(
                    exception.Message,
                    Resources.Suite_Error,
                    DialogIcon.Error,
                    Zallevia.Suite.Design.DialogButtons.Ok);
                _operationModeManager.SetOperationMode(OperationMode.StartPage);
            }
        }

        /// <summary>
        /// With no isDefault, the event is sent with null properties; otherwise with one
        /// "IsDefault" entry whose value is "True" or "False".
        /// </summary>
        void TrackSectionEvents(string name, bool? isDefault = null)
        {
            _systemInstances.TelemetryManager.TrackEvent(name, isDefault.HasValue
                    ? new Dictionary<string, string> { { "IsDefault", isDefault.ToString() } }
                    : null);
        }

        /// <summary>
        /// Builds the recent list from the provider. Entries whose file no longer exists are
        /// dropped, as are entries whose metadata read throws. Metadata is read per entry by
        /// blocking on Result.
        /// </summary>
        async Task LoadProjectListAsync()
        {
            var projectList = (await ProjectManager.RecentProjectsProvider.GetRecentProjectsAsync())
                .Select<ProjectDescriptor, IProjectMetadata>(p =>
                {
                    try
                    {
                        return File.Exists(p.Location.LocalPath)
                            ? ProjectManager.GetProjectMetadataAsync(p.Location).Result
                            : null;
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                })
                .Where(m => m != null)
                .Take(10);

            ProjectList = projectList.ToList();
        }

        /// <summary>
        /// Bound to the recent-project list; a parameter that is not IProjectMetadata is ignored.
        /// </summary>
        private async Task OpenSelectedProjectActionAsync(object o)
        {
            if (o is IProjectMetadata metadata)
            {
                var filename = metadata.Location;
                await OpenProject(filename);
            }
        }

        /// <summary>
        /// Blocks the caller until the list is loaded; per Task.Wait, an exception arrives wrapped
        /// in an AggregateException.
        /// </summary>
        void LoadProjectList()
        {
            LoadProjectListAsync().Wait();
        }

        /// <summary>
        /// Creates the default folder if it is missing, so the dialog can open there. Cancelling
        /// the dialog does nothing; otherwise the chosen file is opened as a Uri.
        /// </summary>
        async Task OpenProjectActionAsync()
        {
            if (!Directory.Exists(_defaultPath))
            {
                Directory.CreateDirectory(_defaultPath);
            }

            var projectPath = _defaultPath;

            var bfd = new FileDialogViewModel
            {
                InitialDirectory = projectPath,
                Filter = _projectFileFilter,
                CheckFileExists = true,
                Title = Resources.Suite_Open,
            };

            if (await _systemInstances.DialogService.ShowOpenFileDialogAsync(bfd) == DialogResult.Ok)
            {
                await OpenProject(new Uri(bfd.FileName));
            }
        }

        /// <summary>
        /// Confirms with the user, then downloads and installs the latest Codesys tool with a
        /// cancellable progress dialog. The running flag is set before the confirmation and cleared
        /// in finally, so the tile stays disabled for the whole method, even when the user declines
        /// or an error occurs.
        /// </summary>
        public async Task OpenInstallCodesysActionAsync()
        {
            TrackSectionEvents(TelemetryNames.SectionInstallCodesys);
            ProgressDialogViewModel progress = null;

            try
            {
                _isCodesysInstallationRunning = true;
                CommandManager.InvalidateRequerySuggested();

                if (await _systemInstances.DialogService.ShowMessageDialogAsync(
                        Resources.Suite_CodesysIntallationConfirmationContent,
                        Resources.Suite_CodesysInstallationConfirmationCaption,
                        DialogIcon.Question,
                        Zallevia.Suite.Design.DialogButtons.OkCancelDialogButtons) == (int)DialogResult.Ok)
                {
                    // Shared with the cancel command's can-execute, so Cancel stays disabled until
                    // the update info is known and the download starts; pressing it disables
                    // Cancel again and cancels the token.
                    var canCancel = false;
                    using (var cancellationTokenSource = new System.Threading.CancellationTokenSource())
                    {
                        progress = new ProgressDialogViewModel
                        {
                            Caption = string.Format(Core.Properties.Resources.SuiteCore_DownloadingUpdateProgress, 0),
                            CancelCommand = new RelayCommand(
                                _ =>
                                {
                                    canCancel = false;
                                    CommandManager.InvalidateRequerySuggested();
                                    cancellationTokenSource?.Cancel();
                                },
                                _ => canCancel),
                            IsProgressVisible = true
                        };

                        await _systemInstances.DialogService.ShowProgressDialogAsync(progress);

                        // Missing update info closes the progress dialog and shows an
                        // extension-install error instead of installing.
                        var updateInfo = await _functionToolManager.GetLatestToolInfo(FunctionTool.Codesys);
                        if(updateInfo != null)
                        {
                            canCancel = true;
                            CommandManager.InvalidateRequerySuggested();

                            await _functionToolManager.UpdateFunctionTool(updateInfo, progress, cancellationTokenSource);
                            progress.FireCompleted();
                        }
                        else
                        {
                            progress.FireCompleted();
                            await _systemInstances.DialogService.ShowMessageDialogAsync(
                                Resources.Suite_ExtensionInstallError,
                                Resources.Suite_CodesysInstallationConfirmationCaption,
                                DialogIcon.Error,
                                Zallevia.DialogService.DialogButtons.Ok);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The progress dialog is closed only if it was created. ServerUnavailableException
                // gets the general update-error text, and every other exception has its message
                // placed in the installation-failed text.
                _log.Error("Install CodeSys failed", exception);
                if (progress != null)
                {
                    progress.FireCompleted();
                }

                await _systemInstances.DialogService.ShowMessageDialogAsync(
                    exception is ServerUnavailableException ? Resources.Suite_UpdateError : string.Format(Resources.Suite_CodesysInstallationFailed, exception.Message),
                    Resources.Suite_CodesysInstallationConfirmationCaption,
                    DialogIcon.Error,
                    Zallevia.DialogService.DialogButtons.Ok);
            }
            finally
            {
                _isCodesysInstallationRunning = false;
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Always replaces the current project with a new one, then switches to Import mode;
        /// telemetry is sent first, with no default flag.
        /// </summary>
        public void OpenImportAction(object o)
        {
            TrackSectionEvents(TelemetryNames.SectionImportData);
            _log.Info($"Is project loaded: {ProjectManager.CurrentProject != null}");
            _log.Info("Before project loaded");
            ProjectManager.CreateNewCurrentProject();
            _log.Info("After project loaded");
            _operationModeManager.SetOperationMode(OperationMode.Import);
            _log.Info("After SetOperation");
        }
    }
}
