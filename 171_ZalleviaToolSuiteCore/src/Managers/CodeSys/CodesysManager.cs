/*
 * Selects, starts, restarts and tracks a CODESYS function tool hosted by the tool manager, and
 * decides whether project saves include its content. ToolManifestLoaded runs first: it picks
 * SelectedInstallInfo, sets isolation metadata and writes the starter template file.
 * InitCoDeSysAsync then runs InnerInitCoDeSysAsync, which builds parameter sets from that
 * selection and exposes its progress through ComponentManagerInitTask and InitTask.
 * RefreshReferencesAsync holds a mutex while it caches the ICoDeSys and IGenericCoDeSys services
 * for the current tool monitor. The saving and saved handlers pass state through _excludeFromSave,
 * and static helpers classify components as PLCs from a device identification parameter or an
 * order code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Text;
using System.IO.Compression;
using System.Diagnostics;
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract;
using Zallevia.Common.ExtensionMethods;
using Zallevia.Engt.Contract;
using Zallevia.ToolManagement;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.CodeSys;
using Zallevia.ToolSuite.SDK.Commands;
using Zallevia.ToolSuite.SDK.Helper;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.WpfCodeSysWrapper;
using Zallevia.CoDeSys.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.ToolSuite.Core.IO;
using Zallevia.ToolSuite.Core.ProjectManagement;
using EngineeringProduct = Zallevia.ComponentData.EngineeringProduct;
using ParameterSet = Zallevia.ToolSuite.Core.Data.ParameterSet;

namespace Zallevia.ToolSuite.Core.Managers.CodeSys
{
    using File = System.IO.File;
    /// <summary>
    /// Instance state is shared between tool-manager events, project-manager save events and the
    /// init task, so progress state sits behind _progressSync and reference caching sits behind
    /// _refreshMutex.
    /// </summary>
    public class CodesysManager : ICodesysManager
    {
        /// <summary>
        /// Temp-folder file named by the CodeSysStarter GUID in "N" format. The constructor deletes
        /// it, ToolManifestLoaded rewrites it, and PrepareReinstallContainer copies it, so it must
        /// be written before a reinstall container is prepared.
        /// </summary>
        private readonly string CODESYSStarterTemplatePath;
        public static readonly Guid CODESYSToolGuid = ToolSuiteConstants.ToolGuid.CodeSys;
        public static readonly Guid OpenSuiteWindowCommand = new ("{1AEEF23E-1D36-4C7D-95C5-065773586783}");
        public static readonly Guid CloseSuiteWindowCommand = new ("{7445DAF8-DDA1-4783-8C7A-B545CC0C474D}");
        public static readonly Guid OpenProjectCommand = new ("{4279D07C-C05D-4C08-A257-758D82243FC2}");
        public static readonly Guid SaveCommand = new ("{0D123DA1-4B16-4BF0-979D-F063FAA6FD5D}");
        public static readonly Guid SaveAsCommand = new ("{329BB0F1-945D-4A88-A5E8-D40DC197E931}");
        public static readonly Guid NewProjectCommand = new ("{39225C49-7FAF-4F10-AFC4-8E03856AF878}");
        public static readonly Guid UserCanceledOpenProjectCommand = new ("{215FB6D2-E781-4E19-AA63-21231543B21C}");
        public static readonly Guid IncorrectPasswordEncryptedProjectCommand = new("{A9D30C96-A9B5-4CF0-AD40-8045C8921B2D}");

        private static readonly Log _logger = new Log("CodesysManager");
        /// <summary>
        /// Process-wide switch read only in ToolManifestLoaded; setting it after the CODESYS
        /// manifest has loaded has no effect on that run.
        /// </summary>
        public static bool DisableCodesys = false;


        public readonly static Guid[] DefaultProjectObjectTypeGuids = new[]
        {
            new Guid("8753fe6f-4a22-4320-8103-e553c4fc8e04"), //ty_Application
            new Guid("8e687a04-7ca7-42d3-be06-fcbda676c5ef")  //ty_DataStructure
        };
#pragma warning disable S1006 // Method overrides should not change parameter defaults - will not fix

        /// <summary>
        /// Wires the manager into its host. The handlers are attached here, so manifests and saves
        /// that happen before construction are not seen.
        /// </summary>
        public CodesysManager(SystemInstancesBase systemInstances,
                              Func<string, Task> noInstalledCodeSysFound,
                              bool devDeploy,
                              Func<IEnumerable<IToolToken>, Task> startFunctionToolsAsync)
        {
            CODESYSStarterTemplatePath = Path.Combine(Path.GetTempPath(), ToolSuiteConstants.InformationInterchangeFileGuid.CodeSysStarter.ToString("N"));
            _refreshMutex = new MutexSlim();
            _progressSync = new object();
            // Exceptions from work queued on TaskRunner are logged here rather than rethrown to
            // the caller.
            TaskRunner = new SynchronizedTaskRunner(ex =>
            {
                _logger.Error(() => $"'{ex.Message}' in CoDeSys task runner!", ex);
            });

            _systemInstances = systemInstances;
            _noInstalledCodeSysFound = noInstalledCodeSysFound;
            _startFunctionToolsAsync = startFunctionToolsAsync;
            // A missing settings manager yields false through the null-conditional comparison.
            InstallationSelectorEnabled = systemInstances.SettingsManager?.CodesysInstallationSelectorEnabled == true;
            _installManager = new CodesysInstallationManagerSuite(_systemInstances.ToolManager,
                                                                  devDeploy,
                                                                  InstallationSelectorEnabled);

            // The CODESYS installation is chosen only from this event, so a manifest that loaded
            // before this subscription is never handled.
            _systemInstances.ToolManager.ToolManifestLoaded += ToolManifestLoaded;
            // Removes a template left from an earlier run, so a later copy in
            // PrepareReinstallContainer only uses the file written for the current selection.
            if (File.Exists(CODESYSStarterTemplatePath))
            {
                File.Delete(CODESYSStarterTemplatePath);
            }
            Options = new(_systemInstances.ToolOptionManager);

            if (_systemInstances.ProjectManager is { } projectManager)
            {
                // Save and SaveAs share the same pair of handlers, so both paths apply the same
                // exclusion logic.
                projectManager.ProjectSaving.AddHandler(OnProjectSavingAsync);
                projectManager.ProjectSavingAs.AddHandler(OnProjectSavingAsync);
                projectManager.ProjectSaved.AddHandler(OnProjectSavedAsync, false);
                projectManager.ProjectSavedAs.AddHandler(OnProjectSavedAsync, false);
            }
        }

        /// <summary>
        /// Decides before a save whether CODESYS content is left out, and stores the decision in
        /// _excludeFromSave for OnProjectSavedAsync. When CodesysIsDisabled, it returns without
        /// touching the flag.
        /// </summary>
        private async Task OnProjectSavingAsync(object? sender, Uri e)
        {
            IProjectManager projectManager = _systemInstances.ProjectManager;
            if (projectManager.CodesysIsDisabled)
            {
                // Skip project changes
                return;
            }

            ICoDeSys? codesys = GetCoDeSys();
            if (codesys is null)
            {
                // With no running instance, nothing can be saved from CODESYS, so the tool is
                // excluded.
                _excludeFromSave = true;
            }
            else
            {
                CoDeSysState state = codesys.State;
                // Content is excluded unless the state lies in the range from
                // ComponentManagerInitializing up to, but not including,
                // StartupBeforeProfileLoading, and a project is open. Short-circuiting means
                // IsProjectOpen is queried, on a thread-pool thread, only when the state is inside
                // that range.
                _excludeFromSave = state < CoDeSysState.ComponentManagerInitializing || 
                                   state >= CoDeSysState.StartupBeforeProfileLoading ||
                                   await Task.Run(() => !codesys.ProjectManager.IsProjectOpen);
                if (!_excludeFromSave)
                {
                    // An open but empty project is also excluded. In that case the version
                    // metadata and the tool entry are also removed, so the saved project carries
                    // no CODESYS trace.
                    _excludeFromSave = await codesys.IsCurrentProjectEmptyAsync();
                    if (_excludeFromSave)
                    {
                        // Remove CODESYS version metadata, since project doesn't contain a CODESYS project
                        projectManager.SaveVersionMetadata("InstalledCodesysPackages", null);
                        projectManager.SaveVersionMetadata("CodesysVersion", null);
                        // Remove CODESYS tool from Project
                        projectManager.CurrentProject.RemoveTool(CODESYSToolGuid);
                    }
                }
            }

            // Registers CODESYS as a disabled tool for this one save; OnProjectSavedAsync undoes
            // the registration.
            if (_excludeFromSave)
            {
                // Save project without CODESYS content
                projectManager.AddDisabledTools(CODESYSToolGuid);
            }
        }

        /// <summary>
        /// Runs after each save or SaveAs. It reverses the temporary disabling and resets the flag,
        /// so every save decides again from the state CODESYS is in at that time.
        /// </summary>
        private Task OnProjectSavedAsync(object? sender, Uri e)
        {
            IProjectManager projectManager = _systemInstances.ProjectManager;
            if (_excludeFromSave)
            {
                // Project is saved without CODESYS content; the next save shall contain also CODESYS
                // content.
                projectManager.RemoveDisabledTools(CODESYSToolGuid);
            }

            _excludeFromSave = false;
            return Task.CompletedTask;
        }

        public bool InstallationSelectorEnabled { get; private set; }
        public IInstallationSelector? InstallationSelector { get; set; }
        public CodesysInstallInfoSuite? SelectedInstallInfo { get; private set; }
        public CodesysOptions Options { get; }

        /// <summary>
        /// Runs synchronously on manifest load and blocks on async calls through ResultEx and
        /// WaitEx. It filters the found installations, optionally asks the user to choose one,
        /// stores the choice in SelectedInstallInfo, and sets isolation metadata on the manifest.
        /// Each path that excludes the tool returns before any metadata is set.
        /// </summary>
        private void ToolManifestLoaded(object? sender, ToolManifest e)
        {
            // Returns early for other tools, and for any later load once a selection exists, so
            // the selection is made at most once per manager.
            if ((e.ToolGuid != CODESYSToolGuid) ||
                (SelectedInstallInfo != null))
            {
                // This is not CODESYS tool manifest or CODESYS install info already selected
                return;
            }


            ISettingsManager settingsManager = _systemInstances.SettingsManager;
            // The debug option counts only when debugging is both enabled and effective; the
            // static DisableCodesys switch works on its own.
            if ((settingsManager.DebugEnable && settingsManager.DebugEffective && settingsManager.CodesysDisabled) ||
                DisableCodesys)
            {
                _logger.Info("CODESYS is disabled by option or commandline");
                _systemInstances.ToolManager.ExcludeFunctionTool(CODESYSToolGuid);
                return;
            }

            // A manifest version below 2.8, or one that cannot be parsed, keeps only Suite
            // installations. For example, "2.7.1" parses and is lower than 2.8, so non-Suite
            // installations are dropped.
            CodesysInstallInfoSuite[] installInfos = SearchInstallations();
            // Tool version
            if (!Version.TryParse(e.Version, out Version? toolVersion) || toolVersion < new Version("2.8"))
            {
                // Show only Suite installations
                installInfos = installInfos.Where(i => i.IsSuiteInstallation).ToArray();
                // Turning the selector off here also skips the selection dialog block below for
                // this manifest.
                InstallationSelectorEnabled = false;
            }

            // When nothing is left after filtering, the install URL is fetched and handed to the
            // callback, and the method waits for both before it excludes the tool.
            if (installInfos.Length == 0)
            {
                // Not installed
                string url = _systemInstances.TelemetryManager.GetCodesysInstallationUrlAsync().ResultEx();
                _noInstalledCodeSysFound?.Invoke(url).WaitEx();
                _logger.Info("No suitable CODESYS installations found.");
                _systemInstances.ToolManager.ExcludeFunctionTool(CODESYSToolGuid);
                return;
            }

            var installationSelector = InstallationSelector;
            if (InstallationSelectorEnabled && installationSelector != null)
            {
                // The product codes stored from the previous run are compared with the current
                // ones to detect newly added installations.
                string[] oldProductCodes = Options.ProductCodes;
                string[] currentProductCodes = installInfos.Select(i => i.ProductCode).ToArray();

                // The dialog is needed only if there is a real choice, meaning more than one
                // installation or a single unsupported one. Even then it appears only when at
                // least one condition holds: the user did not opt out, the saved code is gone, or
                // a new code appeared. Example: installs A and B, DontShowAtStartup set, saved
                // code A, stored codes {A, B}; no dialog is shown and A is picked below. If C is
                // then installed, C is not among the stored codes and the dialog appears.
                if ((installInfos.Length > 1 || !installInfos[0].IsSupportedBySuite) &&
                    (!Options.DontShowAtStartup ||  // Always show dialog
                     !currentProductCodes.Contains(Options.SelectedProductCode, StringComparer.InvariantCultureIgnoreCase) ||   // Last product code isn't available
                     currentProductCodes.Except(oldProductCodes, StringComparer.InvariantCultureIgnoreCase).Any())) // New product code available
                {
                    // Display user selection dialog
                    try
                    {
                        // Any AggregateException that does not wrap a cancellation is caught and
                        // ignored, which leaves SelectedInstallInfo null for the fallback below.
                        SelectedInstallInfo = installationSelector.SelectInstallationAsync(installInfos, true).ResultEx();
                    }
                    catch (AggregateException ex)
                    {
                        // Cancelling the dialog notifies the user and excludes the tool, so
                        // CODESYS does not start in this session.
                        if (ex.InnerException is OperationCanceledException)
                        {
                            // Cancel startup, if dialog has been cancelled
                            _systemInstances.NotificationManagerInternal.AddNotification(new SuiteNotification(Resources.SuiteCore_CODESYS,
                                                                                                               Resources.SuiteCore_CodesysIsNotStartedAndThereforeNotAvailable),
                                                                                        _systemInstances.NotificationService);
                            _logger.Info("CODESYS function tool skipped.");
                            _systemInstances.ToolManager.ExcludeFunctionTool(CODESYSToolGuid);
                            return;
                        }
                    }

                }
                else
                {
                    // This is an exact, case-sensitive match on the saved code. If nothing
                    // matches, the result is null and the fallback below picks the first
                    // installation.
                    SelectedInstallInfo = installInfos.FirstOrDefault(i => i.ProductCode == Options.SelectedProductCode);
                }

                // SequenceEqual is order-sensitive, so the same codes found in a different order
                // are also written back.
                if (!oldProductCodes.SequenceEqual(currentProductCodes))
                {
                    // Update ProductCodes in settings
                    Options.ProductCodes = currentProductCodes;
                    Options.StoreOptions();
                }
            }

            // Used when the selector is off, missing, or produced no selection.
            SelectedInstallInfo ??= installInfos.First();

            // The override isolation type decides whether the tool is hosted in a 64-bit or a
            // 32-bit process; only the 64-bit case also sets "Is64Bit".
            if (SelectedInstallInfo.Is64Bit)
            {
                // 64 bit
                e.Metadata["Is64Bit"] = true.ToString();
                e.Metadata["OverrideIsolationType"] = IsolationType.Process64.ToString();
            }
            else
            {
                // 32 bit
                e.Metadata["OverrideIsolationType"] = IsolationType.Process32.ToString();
            }

            // RemoteStarter template (used for CODESYS updates).
            IOHelper.DoIO(() =>
            {
                using StreamWriter sw = new(File.OpenWrite(CODESYSStarterTemplatePath), Encoding.ASCII);
                // Writes an INI-style file in ASCII with an autorun section and a starter section.
                // The starter section carries the chosen install location, profile and bitness, so
                // PrepareReinstallContainer can package it.
                sw.WriteLine("[autorun]");
                sw.WriteLine("OPEN = CodesysRemoteStarter.exe");
                sw.WriteLine("hasowngui = true");
                sw.WriteLine("[codesysstarter]");
                sw.WriteLine("toolname = all");
                sw.WriteLine("installlocation = " + SelectedInstallInfo.InstallLocation);
                sw.WriteLine("profile = " + SelectedInstallInfo.DefaultProfile);
                sw.WriteLine("is64bit = " + (SelectedInstallInfo.Is64Bit ? "true" : "false"));
            });
            
        }

        /// <summary>
        /// OnActionReported and IsSuiteClosing replace one prefix with the other, so progress lines
        /// read as shutdown messages while the Suite closes.
        /// </summary>
        private const string _initPrefix = "Init - ";
        private const string _shutdownPrefix = "Shutdown - ";
        private readonly SystemInstancesBase _systemInstances;
        private readonly Func<string, Task> _noInstalledCodeSysFound;
        private readonly Func<IEnumerable<IToolToken>, Task> _startFunctionToolsAsync;
        private readonly CodesysInstallationManagerSuite _installManager;
        private readonly MutexSlim _refreshMutex;
        private readonly object _progressSync;
        /// <summary>
        /// Both tasks stay null until InitCoDeSysAsync runs; their properties substitute faulted
        /// tasks for that case.
        /// </summary>
        private Task<ControlResult>? _componentManagerInitTask;
        private Task<ControlResult>? _initTask;
        private EventHandler<string>? _initProgress;
        /// <summary>
        /// Last progress text, replayed to new InitProgress subscribers and rewritten when
        /// IsSuiteClosing changes.
        /// </summary>
        private string? _lastProgress;
        private IToolMonitor? _codesysMonitor;
        private ICoDeSys? _codesys;
        private IGenericCoDeSys? _genericCodesys;
        /// <summary>
        /// Set in OnProjectSavingAsync and read and reset in OnProjectSavedAsync; it is only
        /// meaningful between those two events.
        /// </summary>
        private bool _excludeFromSave;
        private bool _isSuiteClosing;

        /// <summary>
        /// The add accessor holds _progressSync while it combines the handler and replays
        /// _lastProgress to it, so a late subscriber gets the current message first and is not
        /// interleaved with OnActionReported.
        /// </summary>
        public event EventHandler<string>? InitProgress
        {
            add
            {
                lock (_progressSync)
                {
                    DelegateHelper.Combine(ref _initProgress, value);
                    if (value != null && !string.IsNullOrEmpty(_lastProgress))
                    {
                        value(this, _lastProgress);
                    }
                }
            }
            remove => DelegateHelper.Remove(ref _initProgress, value);
        }
        public event EventHandler? InitCompleted;
        public event EventHandler? Restarting;
        public event EventHandler? Restarted;
        public event EventHandler<bool>? MainWindowVisibleChanged;
        public event EventHandler<IClosingEventArgs>? MainWindowClosing;
        public Action<ITool>? AddToolNavigators { get; set; }
        public SynchronizedTaskRunner TaskRunner { get; }

        /// <summary>
        /// Looks for installed CODESYS installations compatible with Suite.
        /// </summary>
        /// <returns></returns>
        /// <inheritdoc />
        /// <inheritdoc />
        public string GetVersion() => SelectedInstallInfo?.DisplayName ?? string.Empty;

        /// <inheritdoc />
        public CodesysInstallInfoSuite[] SearchInstallations() => _installManager.SearchInstallationsAsync().ResultEx().Cast<CodesysInstallInfoSuite>().ToArray();

        /// <summary>
        /// Returns an instance to the currently running CODESYS.
        /// </summary>
        /// <returns></returns>
        /// <inheritdoc />
        public ICoDeSys? GetCoDeSys() => RefreshReferencesAsync().ResultEx().Codesys;

        /// <summary>
        /// Returns an instance to the currently running CODESYS.
        /// </summary>
        /// <returns></returns>
        /// <inheritdoc />
        public IGenericCoDeSys? GetGenericCoDeSys() => RefreshReferencesAsync().ResultEx().GenericCoDeSys;

        /// <summary>
        /// Awaiting either task before InitCoDeSysAsync has run throws InvalidOperationException.
        /// </summary>
        public Task<ControlResult> InitTask => _initTask ?? Task.FromException<ControlResult>(new InvalidOperationException("InitCoDeSysAsync() must be called"));
        public Task<ControlResult> ComponentManagerInitTask => _componentManagerInitTask ?? Task.FromException<ControlResult>(new InvalidOperationException("InitCoDeSysAsync() must be called"));
        /// <summary>
        /// Returns at once without awaiting. The completion source is created before the init task
        /// starts, so ComponentManagerInitTask can be awaited immediately after this call; callers
        /// await InitTask for the final result.
        /// </summary>
        public void InitCoDeSysAsync(ICdsWinFormWrapper mainWindowWrapper, Action<Exception>? errorCallback = null, bool silent = false)
        {
            TaskCompletionSource<ControlResult> componentManagerTcs = new();
            _componentManagerInitTask = componentManagerTcs.Task;
            _initTask = InnerInitCoDeSysAsync(mainWindowWrapper, componentManagerTcs, errorCallback, silent);
        }

        /// <summary>
        /// Runs the two-stage start: the component manager first, then the engine. The outer loop
        /// repeats once after the tool has been recreated; the inner loop retries while the result
        /// is Recall. The finally block always completes componentManagerTcs, so no one waiting on
        /// ComponentManagerInitTask is left hanging.
        /// </summary>
        private async Task<ControlResult> InnerInitCoDeSysAsync(ICdsWinFormWrapper mainWindowWrapper, TaskCompletionSource<ControlResult> componentManagerTcs, Action<Exception>? errorCallback = null, bool silent = false)
        {
            // Yields so InitCoDeSysAsync returns to its caller before any blocking init work
            // starts.
            await TaskContext.Yield();
            ControlResult result = ControlResult.Error;

            // Failsafe: init code might throw an exception; 
            // this would skip the assigning of result - since the original initialization still
            // runs in the background, it may lead to unexpected results
            try
            {
                // The assignment inside the return statement makes the finally block complete
                // componentManagerTcs with the same NothingDone value.
                if (IsCodesysExcluded)
                {
                    return result = ControlResult.NothingDone;
                }

                ICoDeSysControl? codesysControl = GetCoDeSysControl();
                if (codesysControl is null)
                {
                    _logger.Info("CODESYS not found");
                    return result = ControlResult.NothingDone;
                }

                bool restate = false;
                // The shadow-copy marker file has to be in place before the component manager
                // loads the CODESYS assemblies.
                EnableDisableShadowCopy();
                _logger.Info("Initializing CODESYS");
                Stopwatch stp = Stopwatch.StartNew();

                // Support for 64-bit & 2.4.9.X
                InitParameterSet[] initParameterSets = GetCodesysParameterSets();

                // Outer loop; restate is true only right after the tool was destroyed and
                // recreated because the component manager was not registered.
                do
                {
                    // Initialize component manager
                    _logger.Info(() => "Init component manager");
                    do
                    {
                        // The ICoDeSysControl1 overload also receives the silent flag; the base
                        // interface has no such parameter.
                        if (codesysControl is ICoDeSysControl1 codesysControl1)
                        {
                            // LongRunning gives the blocking init call its own thread instead of
                            // tying up a thread-pool worker.
                            result = await Task.Factory.StartNew(() => codesysControl1.InitComponentManager(mainWindowWrapper,
                                                                                                            initParameterSets,
                                                                                                            true, silent), TaskCreationOptions.LongRunning);
                        }
                        else
                        {
                            result = await Task.Factory.StartNew(() => codesysControl.InitComponentManager(mainWindowWrapper,
                                                                                                           initParameterSets,
                                                                                                           true), TaskCreationOptions.LongRunning);
                        }

                        if (result == ControlResult.Recall)
                        {
                            _logger.Info("Init component manager returned 'Recall'");
                            // Waits one second before each retry while the component manager asks
                            // to be called again.
                            await Task.Delay(1000); // Give some time to allow the cache to be flushed ('C:UsersUSERnameAppDataLocalZallevia').
                        }
                    } while (result == ControlResult.Recall);
                    _logger.Info($"Init component manager finished with result '{result}'");

                    // A second "not registered" result after a restart ends the loop with that
                    // result. If no tool exists to restart, restate stays false and the loop also
                    // ends with that result.
                    if (result == ControlResult.DotNetComponentManagerIsNotRegistered)
                    {
                        if (restate)
                        {
                            _logger.Error("Unable to init component manager!");
                            break;
                        }

                        ITool? codesysTool = GetCoDeSysTool();
                        if (codesysTool != null)
                        {
                            IToolManager toolManager = _systemInstances.ToolManager;
                            await toolManager.DestroyToolAsync(codesysTool);
                            // Destroying the tool and starting it again through the callback
                            // creates a new tool instance, which is then looked up again.
                            await _startFunctionToolsAsync(new[] { toolManager.GetToolToken(ToolSuiteConstants.ToolGuid.CodeSys) });
                            codesysTool = GetCoDeSysTool();
                            if (codesysTool == null)
                            {
                                result = ControlResult.Error;
                                _logger.Error("Unable to create codesys tool!");
                                break;
                            }

                            AddToolNavigators?.Invoke(codesysTool);
                            codesysControl = await codesysTool.GetServiceAsync<ICoDeSysControl>();
                            // Restarting the outer loop with the new control repeats the
                            // component-manager init once.
                            restate = true;
                        }
                    }
                    else
                    {
                        if (result == ControlResult.UpdateRequired)
                        {
                            // The reinstall runs as a fire-and-forget thread-pool task, and the
                            // method returns UpdateRequired without waiting for it.
                            _ = Task.Run(() =>
                            {
                                // Task.Run: see EN-13129
                                string container = PrepareReinstallContainer();
                                _systemInstances.UpdateManager.InstallFromFile(container, true);
                                _systemInstances.UpdateManager.InitiateAvailableUpdate(false);
                            });
                            break;
                        }

                        // Any other non-Ok result is reported with the control's LastError, and
                        // the method ends with that result.
                        if (result != ControlResult.Ok)
                        {
                            errorCallback?.Invoke(new Exception(codesysControl.LastError));
                            break;
                        }

                        // Stage: EngineInit
                        ICoDeSysControl control = codesysControl;
                        // The null-forgiving operator relies on the service being available once
                        // the component manager has returned Ok.
                        ICoDeSys codesys = (await RefreshReferencesAsync()).Codesys!;

                        // Capture feedback
                        componentManagerTcs.SetResult(ControlResult.Ok);
                        // componentManagerTcs was completed with Ok just before this, so callers
                        // of ComponentManagerInitTask resume while the engine is still starting;
                        // the later TrySetResult in finally does nothing. Progress events are
                        // forwarded only while InitEngine runs.
                        EventHelper.AddHandler<ICoDeSys, string>(codesys.ActionReported, OnActionReported);

                        try
                        {
                            _logger.Info(() => "Init engine");
                            // The blocking engine init runs on its own long-running thread, like
                            // the component-manager stage.
                            result = await Task.Factory.StartNew(() => control.InitEngine(), TaskCreationOptions.LongRunning);
                            _logger.Info(() => $"Init engine finished with result '{result}'");
                        }
                        catch (Exception ex)
                        {
                            // An exception here returns Error directly, but the inner finally
                            // still detaches the progress handler and sends an empty message.
                            errorCallback?.Invoke(ex);
                            return ControlResult.Error;
                        }
                        finally
                        {
                            EventHelper.RemoveHandler<ICoDeSys, string>(codesys.ActionReported, OnActionReported);
                            // An empty progress string tells subscribers that engine init has
                            // ended.
                            _initProgress?.Invoke(this, string.Empty);
                        }

                        // An engine Error is reported but does not stop the remaining steps: the
                        // catalog is still refreshed and main-form events are still attached.
                        if (result == ControlResult.Error)
                        {
                            Exception ex = new(control.LastError);
                            errorCallback?.Invoke(ex);
                        }
                        // End of stage: EngineInit

                        // Reset tool catalogue with codesys content
                        if (_systemInstances.CatalogManager.CatalogItemProviders.OfType<CoDeSysCatalogItemProvider>().FirstOrDefault() is { } codesysCatalogItemProvider)
                        {
                            // The catalog refresh happens whatever the engine result was, so the
                            // catalog matches the new instance.
                            await codesysCatalogItemProvider.RefreshAsync();
                        }

                        if (result == ControlResult.Ok)
                        {
                            // InitCompleted is raised only when the engine stage returned Ok.
                            InitCompleted?.Invoke(this, EventArgs.Empty);
                        }

                        // Check if the main form is constructed
                        if (codesys.Frame is ICdsFrame3 { MainForm: ICdsMainForm1 mainForm1 })
                        {
                            // RestartCoDeSysAsync removes these two handlers before the tool is
                            // destroyed.
                            MainForm = mainForm1;
                            EventHelper.AddHandler<ICdsMainForm, IClosingEventArgs>(mainForm1.Closing, OnMainFormClosing);
                            EventHelper.AddHandler<ICdsMainForm, bool>(mainForm1.VisibleChanged, OnMainFormVisibleChanged);
                        }

                        stp.Stop();
                        _logger.Info($"CODESYS init completed; Result={result}, Duration = {stp.Elapsed:g}");
                        // Clearing restate ends the outer loop after a completed pass.
                        restate = false;
                    }
                } while (restate);
            }
            catch (Exception ex)
            {
                // Any exception outside the engine call turns the result into Error and goes to
                // the callback instead of faulting InitTask.
                result = ControlResult.Error;
                errorCallback?.Invoke(ex);
            }
            finally
            {
                componentManagerTcs.TrySetResult(result);
            }

            return result;
        }

        /// <summary>
        /// Creates or deletes a "DisableShadowCopy" marker file in Tools\CoDeSys under the current
        /// directory. Nothing happens if that directory does not exist, and IO errors are only
        /// logged.
        /// </summary>
        private void EnableDisableShadowCopy()
        {
            try
            {
                // File is stored in Tools/ for both Suite and Toolmanager
                string codesysToolDirectory = Path.Combine(Environment.CurrentDirectory, "Tools\\CoDeSys");
                if (Directory.Exists(codesysToolDirectory))
                {
                    string disableShadowCopyFilePath = Path.Combine(codesysToolDirectory, "DisableShadowCopy");

                    // Honour the option of disabling or enabling the codesys dll shadow copying.
                    ISettingsManager settingsManager = _systemInstances.SettingsManager;
                    // The marker is kept only when debugging is enabled and effective and the
                    // shadow-copy option is set; in every other case an existing marker is
                    // removed.
                    if (settingsManager.DebugEnable &&
                        settingsManager.DebugEffective &&
                        settingsManager.CodesysShadowCopyDisabled)
                    {
                        if (!File.Exists(disableShadowCopyFilePath))
                        {
                            using (File.Create(disableShadowCopyFilePath))
                            {
                                // create file; do nothing
                            }
                        }
                    }
                    else
                    {
                        if (File.Exists(disableShadowCopyFilePath))
                        {
                            File.Delete(disableShadowCopyFilePath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Unable to enable/disable shadow copy", ex);
            }
        }

        public ICdsMainForm1? MainForm { get; private set; }

        /// <summary>
        /// Re-raises the CODESYS main-form event as this manager's event, passing the same args
        /// instance through so subscribers act on it directly.
        /// </summary>
        private void OnMainFormClosing(object? sender, IClosingEventArgs e)
        {
            MainWindowClosing?.Invoke(this, e);
        }

        private void OnMainFormVisibleChanged(object? sender, bool visible)
        {
            MainWindowVisibleChanged?.Invoke(this, visible);
        }

        /// <summary>
        /// Create container in temp folder
        /// </summary>
        /// <returns>Container base path (temp folder + guid)</returns>
        public string PrepareReinstallContainer()
        {
            // Builds a reinstall package. It unzips the tool's Uninstall/container archive into a
            // new temp folder, copies in the starter template as Uninstall/Packager.txt, writes a
            // two-line recipe, generates the package, and deletes the recipe. It assumes the
            // CODESYS token exists and that ToolManifestLoaded wrote the template.
            IToolToken codesysToken = _systemInstances.ToolManager.FunctionToolTokens.FirstOrDefault(t => t.Manifest.ToolGuid == CODESYSToolGuid)!;
            string containerPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string recipeFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // Despite its name this holds a full temp path. It is the first recipe line and also
            // the return value, so callers receive this path, not containerPath.
            string guid = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            ZipFile.ExtractToDirectory(Path.Combine(codesysToken.ManifestBasePath, "Uninstall", "container"), containerPath);
            File.Copy(CODESYSStarterTemplatePath, Path.Combine(containerPath, "Uninstall", "Packager.txt"), true);

            // create recipe file
            using (StreamWriter sw = new(File.OpenWrite(recipeFile), Encoding.UTF8))
            {
                sw.WriteLine(guid);
                // Second recipe line listing the sections to package.
                sw.WriteLine("Uninstall;Setup");
            }

            // containerPath and the generated package are left on disk; only the recipe file is
            // deleted.
            _systemInstances.UpdateManager.GeneratePackageFromRecipe(recipeFile, containerPath);
            File.Delete(recipeFile);

            return guid;
        }

        /// <summary>
        /// Builds every combination of install folder and profile. With a single selected
        /// installation and its default profile this yields exactly one set:
        /// InstallLocation\CODESYS\Common paired with DefaultProfile.
        /// </summary>
        private InitParameterSet[] GetCodesysParameterSets()
        {
            CodesysInstallInfoSuite[] CodesysInstallInfos = new[] { SelectedInstallInfo };
            string[] profiles = new[] { SelectedInstallInfo.DefaultProfile };

            // Get the CODESYS installation folders.
            var allInstallFolders = CodesysInstallInfos.Select(
                info => Path.Combine(info.InstallLocation, "CODESYS\\Common"));

            // Create a initialization data for all combinations of install folders and profiles.
            var resultList = new List<InitParameterSet>(
                allInstallFolders.SelectMany(
                    commonFolder => profiles.Select(
                        profile => new InitParameterSet(commonFolder, profile))));

            return resultList.ToArray();
        }

        /// <summary>
        /// True when the tool manager has excluded CODESYS, either from ToolManifestLoaded or by a
        /// cancelled selection dialog.
        /// </summary>
        public bool IsCodesysExcluded => _systemInstances.ToolManager.IsFunctionToolExcluded(CODESYSToolGuid);

        /// <summary>
        /// Called from the engine during InitEngine. Under the lock it rewrites the prefix while
        /// the Suite closes, stores the text for replay, and forwards it. Example: "Init - Loading"
        /// becomes "Shutdown - Loading" when IsSuiteClosing is true.
        /// </summary>
        private void OnActionReported(object? sender, string s)
        {
            lock (_progressSync)
            {
                if (IsSuiteClosing)
                {
                    s = s.Replace(_initPrefix, _shutdownPrefix);
                }
                _lastProgress = s;
                _initProgress?.Invoke(this, s);
            }
        }

        /// <summary>
        /// Returns an instance to the currently running CODESYS.
        /// </summary>
        /// <returns></returns>
        /// <inheritdoc />
        private async Task<(ICoDeSys? Codesys, IGenericCoDeSys? GenericCoDeSys)> RefreshReferencesAsync()
        {
            // The mutex serializes lookups, so concurrent callers do not fetch services twice or
            // attach the command handler twice. A different monitor, including null after the tool
            // is destroyed, clears both cached services. Missing services are then fetched lazily,
            // and any exception clears the cache and returns nulls.
            return await _refreshMutex.RunAsync(async () =>
            {
                try
                {
                    IToolMonitor? monitor = _systemInstances.ToolManager.FunctionToolMonitors.FirstOrDefault(m => m.Token.Manifest.ToolGuid == CODESYSToolGuid);
                    if (!Equals(monitor, _codesysMonitor))
                    {
                        // Tool has changed
                        _codesys = null;
                        _genericCodesys = null;

                        _codesysMonitor = monitor;
                    }
                    if (monitor != null)
                    {
                        if (_codesys == null)
                        {
                            _codesys = await monitor.Instance.GetServiceAsync<ICoDeSys>();
                        }
                        if (_genericCodesys == null)
                        {
                            _genericCodesys = await monitor.Instance.GetServiceAsync<IGenericCoDeSys>();
                            // The command handler is attached each time a new generic instance is
                            // fetched; RestartCoDeSysAsync detaches it before the tool is
                            // destroyed.
                            if (_genericCodesys?.GetInstance<ICdsCommandManagerEvents>() is { } commandManagerEvents)
                            {
                                EventHelper.AddHandler<ICdsCommandManager, ICdsCommandExecutedEventArgs>(commandManagerEvents.CommandExecuted, OnCommandExecuted);
                            }
                        }
                    }
                }
                catch
                {
                    _codesys = null;
                    _genericCodesys = null;
                }

                return (_codesys, _genericCodesys);
            });
        }

        private void OnCommandExecuted(object? sender, ICdsCommandExecutedEventArgs e)
        {
            // Re-raises the command event through TaskRunner, so subscriber exceptions go to the
            // logging callback set in the constructor.
            TaskRunner.Run(() => CommandExecuted?.Invoke(this, e));
        }

        public event EventHandler<ICdsCommandExecutedEventArgs>? CommandExecuted;

        /// <summary>
        /// True whenever a token exists, whether or not the tool is currently running.
        /// </summary>
        public bool IsCodesysExtensionInstalled => _systemInstances.ToolManager.GetToolToken(CODESYSToolGuid) != null;

        /// <summary>
        /// Blocks on the async service lookup and returns null when no CODESYS function tool
        /// exists.
        /// </summary>
        public ICoDeSysControl? GetCoDeSysControl()
        {
            var codesysTool = GetCoDeSysTool();
            if (codesysTool == null)
            {
                return null;
            }
            var codesysControl = codesysTool.GetServiceAsync<ICoDeSysControl>().ResultEx();
            return codesysControl;
        }

        /// <summary>
        /// Restarts only the CODESYS tool. It waits for the pending init, detaches the command,
        /// catalog and main-form hooks, shuts the engine down, destroys and recreates the tool,
        /// reloads it in the project manager, runs init again, and then raises Restarted.
        /// InitCoDeSysAsync must have run before, because InitTask otherwise faults with
        /// InvalidOperationException.
        /// </summary>
        public async Task RestartCoDeSysAsync(ICdsWinFormWrapper mainWindowWrapper)
        {
            ITool? codesysTool = GetCoDeSysTool();
            if (codesysTool == null)
            {
                return;
            }

            Restarting?.Invoke(this, EventArgs.Empty);
            if (InitTask is { } initTask)
            {
                await initTask;
            }
           

            // GetGenericCoDeSys blocks on RefreshReferencesAsync, so the lookup and the detach run
            // on TaskRunner.
            await TaskRunner.Run(() =>
            {
                if (GetGenericCoDeSys()?.GetInstance<ICdsCommandManagerEvents>() is { } commandManagerEvents)
                {
                    EventHelper.RemoveHandler<ICdsCommandManager, ICdsCommandExecutedEventArgs>(commandManagerEvents.CommandExecuted, OnCommandExecuted);
                }
            });

            var codesysControl = await codesysTool.GetServiceAsync<ICoDeSysControl>();
            if (_systemInstances.CatalogManager.CatalogItemProviders.OfType<CoDeSysCatalogItemProvider>().FirstOrDefault() is { } codesysCatalogItemProvider)
            {
                await codesysCatalogItemProvider.DetachFromCodesysAsync();
            }

            // Remove events
            var mainForm = (await RefreshReferencesAsync()).Codesys?.Frame is ICdsFrame3 { MainForm: ICdsMainForm1 mainForm1 } ? mainForm1 : null;
            // The handlers attached in InnerInitCoDeSysAsync are removed before shutdown, so the
            // old form cannot raise manager events.
            if (mainForm != null)
            {
                EventHelper.RemoveHandler<ICdsMainForm, bool>(mainForm.VisibleChanged, OnMainFormVisibleChanged);
                EventHelper.RemoveHandler<ICdsMainForm, IClosingEventArgs>(mainForm.Closing, OnMainFormClosing);
            }

            // Start CODESYS shutdown
            await TaskRunner.Run(() => codesysControl?.ShutdownEngine());

            // Stop CODESYS
            await _systemInstances.ToolManager.DestroyToolAsync(codesysTool);

            // Restart CODESYS
            codesysTool = await _systemInstances.ToolManager.CreateToolAsync(CODESYSToolGuid);
            if (codesysTool == null)
            {
                // Restarted is not raised if creation fails, and the old tool has already been
                // destroyed at this point.
                throw new InvalidOperationException("Unable to restart CODESYS!");
            }
            // The new tool receives the extension component data service and the host info
            // instance as its initialization arguments.
            await _systemInstances.ToolManager.InitializeToolAsync(codesysTool, new object[] { _systemInstances.Get<IExtensionComponentDataService>(), HostInfoService.Instance });

            // Sync the CodesysToken (Version)
           await _systemInstances.ProjectManager.ReloadFunctionToolAsync(codesysTool);

            // Only start CoDeSys not the full Suite
            InitCoDeSysAsync(mainWindowWrapper);
            // The restart finishes only when the new init task does, whatever its result.
            await InitTask;

            Restarted?.Invoke(this, EventArgs.Empty);
        }

        private ITool? GetCoDeSysTool() => _systemInstances.ToolManager.GetFunctionTool(CODESYSToolGuid);

        /// <summary>
        /// Sets RestartOnlyRequested before starting the update, so the update manager sees the
        /// flag when InitiateAvailableUpdate runs.
        /// </summary>
        public void CallRestart(bool isRestart)
        {
            _systemInstances.UpdateManager.RestartOnlyRequested = isRestart;
            _systemInstances.UpdateManager.InitiateAvailableUpdate(isRestart);
        }

        /// <summary>
        /// These explicit interface members forward to the public static helpers below.
        /// </summary>
        bool ICodesysManager.IsPlc(SuiteCatalogItem catalogItem, bool includeSoftMotion) => IsPlc(catalogItem, includeSoftMotion);

        bool ICodesysManager.IsPlc(SuiteComponent component, bool includeSoftMotion) => IsPlc(component, includeSoftMotion);

        bool ICodesysManager.IsBoundToCodesysObject(SuiteComponent component) => IsBoundToCodesysObject(component);

        /// <summary>
        /// The setter holds _progressSync and does nothing when the value is unchanged. Otherwise
        /// it swaps the prefix in the stored message in the matching direction and re-sends it.
        /// Example: "Init - Saving" becomes "Shutdown - Saving" when set to true, and turns back
        /// when set to false.
        /// </summary>
        public bool IsSuiteClosing
        {
            get => _isSuiteClosing;
            set
            {
                lock (_progressSync)
                {
                    if (value == _isSuiteClosing)
                    {
                        return;
                    }
                    _isSuiteClosing = value;
                    if (string.IsNullOrEmpty(_lastProgress))
                    {
                        return;
                    }
                    _lastProgress = value ? _lastProgress.Replace(_initPrefix, _shutdownPrefix) : _lastProgress.Replace(_shutdownPrefix, _initPrefix);
                    _initProgress?.Invoke(this, _lastProgress);
                }
            }
        }


        /// <summary>
        /// Checks, if the specified item is a PLC.
        /// </summary>
        /// <param name="catalogItem">Item to test</param>
        /// <param name="includeSoftMotion">When set, SoftMotion PLCs are included</param>
        /// <returns>True, if this is a PLC</returns>
        public static bool IsPlc(SuiteCatalogItem catalogItem, bool includeSoftMotion = true)
        {
            // A catalog item with no product is never a PLC. When the device identification
            // parameter is present, the device type decides; otherwise the order code decides.
            EngineeringProductData? productData = catalogItem.MainEngineeringComponent.Product;
            if (productData == null)
            {
                return false;
            }

            string codesysDeviceIdentification = productData.ParameterSet?.FirstOrDefault(ps => ps.Name == ParameterName.CodesysDeviceIdentification)?.GetValue<string>();
            if (codesysDeviceIdentification != null)
            {
                // Parameter available; let's check the device type
                return IsPLC(codesysDeviceIdentification, includeSoftMotion);
            }

            // old/new CPX CEC or old/new CPX-E CEC
            return productData.OrderCode != null && (productData.OrderCode.Contains("CPX-CEC") && productData.OrderCode.Contains("V3") || productData.OrderCode.Contains("CPX-E-CEC"));
        }

        /// <summary>
        /// Checks, if the specified item is a PLC.
        /// </summary>
        /// <param name="component">Item to test</param>
        /// <param name="includeSoftMotion">When set, SoftMotion PLCs are included</param>
        /// <returns>True, if this is a PLC</returns>
        public static bool IsPlc(SuiteComponent component, bool includeSoftMotion = true)
        {
            // Same rules as the catalog overload, but the main engineering component may be null
            // here, and the parameter is read through ParameterSet.GetValue.
            EngineeringProduct? productData = component.MainEngineeringComponent?.Product;
            if (productData == null)
            {
                return false;
            }

            string? codesysDeviceIdentification = productData.ParameterSet.GetValue<string>(ParameterName.CodesysDeviceIdentification);
            if (codesysDeviceIdentification != null)
            {
                // Parameter available; let's check the device type
                return IsPLC(codesysDeviceIdentification, includeSoftMotion);
            }

            // old/new CPX CEC or old/new CPX-E CEC
            return productData.OrderCode != null && (productData.OrderCode.Contains("CPX-CEC") && productData.OrderCode.Contains("V3") || productData.OrderCode.Contains("CPX-E-CEC"));
        }
        
        /// <summary>
        /// True when any engineering component, or any connector of one, carries a non-empty device
        /// object id.
        /// </summary>
        public static bool IsBoundToCodesysObject(SuiteComponent component)
        {
            // Get main engineering component
            return component.EngineeringComponents.Any(ec => IsBoundToCodesysObject(ec.ParameterSet)
                                                              || ec.Connectors.Any(c => IsBoundToCodesysObject(c.ParameterSet)));
        }

        private static bool IsBoundToCodesysObject(Zallevia.ComponentData.ParameterSet parameterSet)
        {
            try
            {
                // Any exception from reading the value counts as not bound, so unreadable
                // parameter sets never cause a throw.
                return parameterSet.GetValue<Guid>(ParameterName.CodesysDeviceObjectId) != Guid.Empty;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Device-type values compared with the first field of the device identification parameter.
        /// </summary>
        public static class DeviceTypes
        {
            // ReSharper disable once InconsistentNaming
            public const string PLC = "4096";
            public const string SoftMotionPlc = "4102";
        }

        private static bool IsPLC(string codesysDeviceIdentification, bool includeSoftmotion)
        {
            // The device type is the text before the first ';', or the whole string if there is
            // none. Example: "4102;abc" gives "4102", which counts only when includeSoftmotion is
            // true; the comparison is ordinal.
            string deviceType = codesysDeviceIdentification.Split(';')[0];
            return DeviceTypes.PLC.Equals(deviceType) || includeSoftmotion && DeviceTypes.SoftMotionPlc.Equals(deviceType);
        }

    }
}
