/*
 * Backs the backstage plug-in page: it lists installed device tools, merges in what the update
 * server offers, and drives install, update, bulk update and uninstall through the shared
 * UpdateManager and DialogService. The constructor builds the installed list from ToolManager
 * tokens and starts an initial search. A search rebuilds the list, adds server-only entries, marks
 * incompatible ones and reuses existing entries whose update name and version match. Each list
 * entry is a nested DeviceToolProperties whose derived flags (HasUpdate, IsLatest, IsNew) follow
 * from IsLocal, IsRemote, HasCheckedForUpdate and UpdateInfo. Long-running actions are guarded by
 * per-object _multiInvocationBlock flags, and the parent's IsUpdatingAll flag is shared with each
 * entry's single-tool update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.ComponentData.Contract;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.UpdateResult;
using Zallevia.Plugin.Annotations;
using Zallevia.Plugin.Contract.Metadata;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Common;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Newtonsoft.Json;
using KnownDocumentTypes = Zallevia.ToolSuite.Core.KnownDocumentTypes;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    /// <summary>
    /// Holds the tool list and search state for the plug-in page. The list is replaced wholesale on
    /// every search or refresh, so bindings see a new DeviceTools sequence rather than in-place
    /// edits.
    /// </summary>
    public class DeviceToolStatusViewModel : ToolStatusViewModel
    {
        /// <summary>
        /// Document type id passed to both update-info queries in SearchForDeviceToolUpdateAsync.
        /// </summary>
        private readonly Guid EngineeringToolsDocumentTypeGuid;
        /// <summary>
        /// Parsed once per search and compared with each dependency's Info.Id; a dependency with
        /// this id marks an installed tool as incompatible.
        /// </summary>
        private const string SuiteVersionDependencyGuid = "652DBD34-CBA9-4ABD-B0FB-ABA7DA4937AD";
        /// <summary>
        /// Compared with the value returned by the OkCancel confirmation dialog in UpdateAll(bool);
        /// any other value aborts the bulk update.
        /// </summary>
        private const int MessageDialogOk = 3;
        /// <summary>
        /// Compared with the value returned by the YesNo dialog in DeviceToolProperties.UpdateTool;
        /// any other value leaves the pending bulk update in place.
        /// </summary>
        private const int MessageDialogYes = 4;
        private readonly BitmapSource _defaultIcon;
        private readonly BitmapSource _listIcon;
        private double _currentSearchProgress;
        private bool _isSearchingForDeviceToolUpdate;
        private bool _isUpdateAllPossible;
        private bool _isUpdatingAll;
        /// <summary>
        /// Update infos captured by UpdateAll(object); UpdateAll(bool) and the rerun delegate it
        /// hands to GetUpdate both read this same array.
        /// </summary>
        private DocumentInfo[] _multiUpdates;
        private DeviceToolProperties _selectedDeviceTool;
        /// <summary>
        /// True while a selection request is parked until the running search ends; further
        /// selection requests are ignored meanwhile.
        /// </summary>
        private bool _waitingForSearchFinished;
        /// <summary>
        /// Tool id of the parked selection request, read back when ReadyToSelectPluginCallback
        /// retries.
        /// </summary>
        private Guid _toolGuidForSelection;
        private IEnumerable<DeviceToolProperties> _deviceTools;
        private string _statustext;
        /// <summary>
        /// Re-entrancy guard for UpdateAll(bool), set before its try block and cleared in its
        /// finally block.
        /// </summary>
        private bool _multiInvocationBlock;

        /// <summary>
        /// Sets up icons, mediator registration, caption and commands, then loads the installed
        /// tools and starts the initial search without waiting for it.
        /// </summary>
        public DeviceToolStatusViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
        : base(systemInstances, backstageViewModel)
        {
            EngineeringToolsDocumentTypeGuid = KnownDocumentTypes.AutomationSuiteEngineeringToolsId;
            // Icon given to server-only entries created during a search; installed entries take
            // their icon from the tool token instead.
            _defaultIcon = new BitmapImage(new Uri("pack://application:,,,/Resources/Images/plugin-256x256.png"));
            _listIcon = new BitmapImage(new Uri("pack://application:,,,/Resources/Images/plugin24x24.png"));

            // Registers this instance with the mediator; RefreshToolRepository(bool) carries the
            // mediator sink attribute.
            _systemInstances.Mediator.Register(this);

            Caption = Resources.Suite_Plugins;
            AutomationId = BackstageAutomationIds.RepositoriesPluginsId;
            Icon = new Image
            {
                Source = _listIcon,
                Margin = new System.Windows.Thickness(-5, -5, -5, 0)
            };

            // None of these commands has a CanExecute predicate, so they stay enabled;
            // SearchForDeviceToolUpdateAsync itself ignores calls while a search runs.
            SearchForDeviceToolUpdateCommand = new RelayCommand(SearchForDeviceToolUpdate);
            InstallFromFileCommand = new RelayCommand(InstallFromFile);
            UpdateAllCommand = new RelayCommand(UpdateAll);

            Statustext = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_TextBlockSearchForUpdates;
            IsUpdateAllPossible = false;

            DeviceTools = Enumerable.Empty<DeviceToolProperties>();
            // Must be set before the search below starts, because SearchForDeviceToolUpdateAsync
            // enumerates DeviceTools before its first await and later matches fresh entries
            // against it.
            DeviceTools = GetCurrentDeviceTools();

            // Initial search: initialCheck true skips the cloud availability check and its
            // maintenance dialog, and asks GetInitUpdateInfosAsync instead of GetUpdateInfosAsync.
            // Faults go to ApplyExceptionHandler since a constructor cannot await.
            SearchForDeviceToolUpdateAsync(true).ApplyExceptionHandler();
        }

        /// <summary>
        /// Selects the entry whose ToolGuid matches. While a search is running the request is
        /// deferred, because the search replaces DeviceTools. Only the first deferred request is
        /// kept: while one is parked, later calls return at once. No match leaves the selection
        /// unchanged.
        /// </summary>
        public void TrySelectAvailablePlugin(Guid toolGuid)
        {
            if (_waitingForSearchFinished)
            {
                return;
            }

            if (IsSearchingForDeviceToolUpdate)
            {
                // Parks the request and listens for the search flag to drop; the callback then
                // calls this method again with the stored id.
                _waitingForSearchFinished = true;
                _toolGuidForSelection = toolGuid;
                PropertyChanged += ReadyToSelectPluginCallback;
                return;
            }

            if (!DeviceTools.Any() || IsSearchingForDeviceToolUpdate)
            {
                return;
            }

            // First matching entry wins; setting SelectedDeviceTool also raises
            // IsDeviceToolSelected.
            foreach (var deviceTool in DeviceTools)
            {
                if (deviceTool.ToolGuid.Equals(toolGuid))
                {
                    SelectedDeviceTool = deviceTool;
                    return;
                }
            }
        }

        /// <summary>
        /// Fires on every PropertyChanged of this view model but acts only when
        /// IsSearchingForDeviceToolUpdate is raised with a false value. It unsubscribes and clears
        /// the parked flag before retrying, so the retried call is not swallowed by the
        /// _waitingForSearchFinished check.
        /// </summary>
        private void ReadyToSelectPluginCallback(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IsSearchingForDeviceToolUpdate) && !IsSearchingForDeviceToolUpdate)
            {
                PropertyChanged -= ReadyToSelectPluginCallback;
                _waitingForSearchFinished = false;

                TrySelectAvailablePlugin(_toolGuidForSelection);
            }
        }

        /// <summary>
        /// Installs a plug-in container chosen by the user. It refuses while more than one suite
        /// instance runs, opens a file dialog, checks free disk space against the file size, then
        /// hands the file to UpdateManager and starts the available update. Each dialog is waited
        /// on through WaitEx or ResultEx before the next step.
        /// </summary>
        private void InstallFromFile(object obj)
        {
            if (!_systemInstances.UpdateManager.CheckMultiInstances())
            {
                _systemInstances.DialogService.ShowMessageDialogAsync(
                    Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_MoreThanOneSuiteInstancesRunning,
                    Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_InstallationProblem, DialogIcon.Error, DialogButtons.Ok).WaitEx();
                return;
            }

            var fileDialog = new FileDialogViewModel
            {
                Title = Zallevia.ToolSuite.Properties.Resources.Suite_SelectContainerFileToInstallPlugin,
                Filter = "WelmeTor Plug-ins (*.fsi)|*.fsi",
                DefaultExt = "fsi", // Required file extension, appended if missing
                AddExtension = true, // Automatically add ".fsi" on missing extension
            };

            var dialogResult = _systemInstances.DialogService.ShowOpenFileDialogAsync(fileDialog).ResultEx();

            // Both OK variants are accepted; any other result, such as a dismissed dialog, does
            // nothing.
            if (dialogResult == DialogResult.OkAndKeepDlgOpen
                || dialogResult == DialogResult.OkAndCloseDlg)
            {
                // CheckSpaceRequirements receives the file size in bytes and returns a non-blank
                // text when space is short; that text fills the placeholder of the disk-space
                // message.
                var disc = _systemInstances.UpdateManager.CheckSpaceRequirements(new System.IO.FileInfo(fileDialog.FileName).Length);
                if (!string.IsNullOrWhiteSpace(disc))
                {
                    _systemInstances.DialogService.ShowMessageDialogAsync(
                        string.Format(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_DiskSpaceRequirements, disc),
                        Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_InstallationProblem, DialogIcon.Error, DialogButtons.Ok).ResultEx();
                    return;
                }

                // InitiateAvailableUpdate follows the install here, as it follows every successful
                // install, update and uninstall in this file.
                _systemInstances.UpdateManager.InstallFromFile(fileDialog.FileName);
                _systemInstances.UpdateManager.InitiateAvailableUpdate();
            }
        }

        /// <summary>
        /// Command handler for the manual search; passes initialCheck false so the cloud
        /// availability check and its dialog run first.
        /// </summary>
        private void SearchForDeviceToolUpdate(object o)
        {
            SearchForDeviceToolUpdateAsync(false).ApplyExceptionHandler();
        }

        /// <summary>
        /// Rebuilds DeviceTools from the installed tokens plus the server's update infos. Installed
        /// tools are re-read, each info is matched by tool id to an entry or added as a server-only
        /// entry, and each resulting entry is then swapped for an existing DeviceTools entry with
        /// the same update name and version when one exists. The search flag is raised at the start
        /// and cleared on every exit by the finally block, which is what TrySelectAvailablePlugin
        /// waits for.
        /// </summary>
        private async Task SearchForDeviceToolUpdateAsync(bool initialCheck)
        {
            // A second call while a search is running returns at once.
            if (IsSearchingForDeviceToolUpdate)
            {
                return;
            }

            // Clearing HasCheckedForUpdate makes HasUpdate false on the current entries for the
            // length of the search.
            foreach (var deviceTool in DeviceTools)
            {
                deviceTool.HasCheckedForUpdate = false;
            }

            CurrentSearchProgress = 0.0f;
            IsSearchingForDeviceToolUpdate = true;
            Statustext = Resources.Suite_SearchingOnServer;
            var suiteVersionDependencyGuid = new Guid(SuiteVersionDependencyGuid);

            try
            {
                // Fresh entries for the installed tools, each with IsLocal true and no UpdateInfo;
                // server data is merged into this list, not into DeviceTools.
                var deviceTools = GetCurrentDeviceTools().ToList();

                IEnumerable<UpdateInfo> infos = null;

                OnlineStatusType onlineStatus;

                try
                {
                    // Only a manual search asks about cloud availability; when it is down the user
                    // sees the maintenance dialog and the search ends offline, with the finally
                    // block clearing the flag again.
                    if (!initialCheck)
                    {
                        var result = await _systemInstances.UpdateManager.CheckCloudAvailabilityAsync();
                        if (!result)
                        {
                            await _systemInstances.DialogService.ShowMessageDialogAsync(
                                    Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_CloudMaintenanceMessage,
                                    Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_CloudMaintenanceMessageCaption,
                                    DialogIcon.Error, DialogButtons.Ok);
                            Statustext = Resources.Suite_ServerNotAvailiable;
                            IsSearchingForDeviceToolUpdate = false;
                            onlineStatus = OnlineStatusType.Offline;
                            return;
                        }
                    }

                    infos = initialCheck
                        ? await _systemInstances.UpdateManager.GetInitUpdateInfosAsync(EngineeringToolsDocumentTypeGuid)
                        : await _systemInstances.UpdateManager.GetUpdateInfosAsync(EngineeringToolsDocumentTypeGuid);
                    onlineStatus = OnlineStatusType.Online;
                    Statustext = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_TextBlockSearchForUpdates;
                }
                catch (ServerUnavailableException)
                {
                    // A server-unavailable error becomes the offline state instead of propagating.
                    onlineStatus = OnlineStatusType.Offline;
                }
                catch (AggregateException agg)
                {
                    // An AggregateException counts as offline only when one of its inner
                    // exceptions is ServerUnavailableException; any other is rethrown and leaves
                    // the method, with the finally block still clearing the search flag.
                    if (agg.InnerExceptions.Any(e => e is ServerUnavailableException))
                    {
                        onlineStatus = OnlineStatusType.Offline;
                    }
                    else
                    {
                        throw;
                    }
                }

                // Offline or no answer leaves DeviceTools untouched, so the current entries keep
                // the HasCheckedForUpdate false set above and IsUpdateAllPossible keeps its
                // previous value.
                if (onlineStatus != OnlineStatusType.Online || infos == null)
                {
                    Statustext = Resources.Suite_ServerNotAvailiable;
                    IsSearchingForDeviceToolUpdate = false;
                    return;
                }

                foreach (var info in infos)
                {
                    var matchingDeviceTool =
                        deviceTools.FirstOrDefault(properties => properties.ToolGuid.Equals(info.Info.Id));
                    // No installed tool has this id, so a server-only entry is added: IsLocal
                    // false makes IsNew true, which together with its UpdateInfo drives
                    // InstallToolCommand.
                    if (matchingDeviceTool == null)
                    {
                        matchingDeviceTool = new DeviceToolProperties(_systemInstances, this)
                        {
                            Id = info.Name,
                            Version = info.Version.ToString(),
                            UpdateInfo = info,
                            Description = info.Info.Description,
                            ImageSource = _defaultIcon,
                            ToolGuid = info.Info.Id,
                            IsLocal = false,
                            ButtonTextForIncompatible = Resources.Suite_Install,
                        };

                        // The release date of the offered version reaches DateNewVersion through
                        // this callback.
                        this.StartSetReleaseDate(matchingDeviceTool, info.Info.Id, info.Version.ToString(),
                            (toolProperties, date) => { toolProperties.DateNewVersion = date; });

                        deviceTools.Add(matchingDeviceTool);
                    }
                    else
                    {
                        // Any dependency sends the entry down this branch. Only dependencies whose
                        // id equals the suite-version id mark it incompatible, yet the continue
                        // skips the UpdateInfo assignment in every case, so an installed tool
                        // whose offered version has dependencies shows no update.
                        if (info.Dependencies.Count > 0) // tool depends on a certain suite version
                        {
                            foreach (var dependency in info.Dependencies.Where(dependency => dependency.Info.Id == suiteVersionDependencyGuid))
                            {
                                // DateIncompatibleVersion is cleared here and refilled by the
                                // release-date callback below; RequiredVersion feeds
                                // SuiteUpdateLinkVisible.
                                matchingDeviceTool.DateIncompatibleVersion = string.Empty;
                                matchingDeviceTool.VersionIncompatible = info.Version.ToString();
                                matchingDeviceTool.ShowIncompatibleToolItems = true;
                                matchingDeviceTool.IncompatibleDeviceToolTip = dependency.Info.Description;
                                matchingDeviceTool.HasDependancy = true;
                                matchingDeviceTool.RequiredVersion = dependency.Version;
                                this.StartSetReleaseDate(matchingDeviceTool, info.Info.Id, info.Version.ToString(),
                                    (toolProperties, date) =>
                                    {
                                        toolProperties.DateIncompatibleVersion = date;
                                    });
                            }

                            continue;
                        }

                        // A plain update: UpdateInfo on an installed entry makes HasUpdate true
                        // once HasCheckedForUpdate is set in the next loop.
                        matchingDeviceTool.UpdateInfo = info;
                    }
                }

                // Second pass: each fresh entry with UpdateInfo is replaced by an existing
                // DeviceTools entry with equal update Name and Version, so entries already shown
                // keep their IsWaiting, IsSelected and release-note state across the search.
                // Entries without UpdateInfo never match and stay the fresh instance.
                var filteredTools = new List<DeviceToolProperties>();
                var isUpdatePossible = false;
                foreach (var deviceTool in deviceTools)
                {
                    var matchingDeviceTool =
                        deviceTool.UpdateInfo != null
                            ? DeviceTools.FirstOrDefault(prop =>
                                prop.UpdateInfo != null && prop.UpdateInfo.Name == deviceTool.UpdateInfo.Name &&
                                prop.UpdateInfo.Version == deviceTool.UpdateInfo.Version)
                            : null;

                    if (matchingDeviceTool == null)
                    {
                        matchingDeviceTool = deviceTool;
                    }

                    var deviceToolWithUpdate = matchingDeviceTool;

                    // Every entry kept by a completed search gets both flags: IsRemote true with
                    // no UpdateInfo makes an installed entry IsLatest. Example: installed v1 with
                    // an offered v2 and no dependencies has IsLocal, UpdateInfo and now
                    // HasCheckedForUpdate, so HasUpdate is true.
                    deviceToolWithUpdate.HasCheckedForUpdate = true;
                    deviceToolWithUpdate.IsRemote = true;

                    // Any entry with an update enables Update all; its release date lands in
                    // DateUpdateVersion.
                    if (deviceToolWithUpdate.HasUpdate)
                    {
                        isUpdatePossible = true;

                        this.StartSetReleaseDate(deviceToolWithUpdate, deviceTool.ToolGuid, deviceTool.UpdateInfo?.Version.ToString(),
                            (toolProperties, date) =>
                            {
                                toolProperties.DateUpdateVersion = date;
                            });
                    }

                    filteredTools.Add(deviceToolWithUpdate);
                }

                // Assigning a new list always raises DeviceTools, because the setter's Equals
                // compares list instances by reference.
                DeviceTools = filteredTools;
                // Counts installed entries with UpdateInfo; server-only entries also carry
                // UpdateInfo but are left out by the IsLocal test.
                UpdateCount = DeviceTools.Count(dt => dt.UpdateInfo != null && dt.IsLocal);
                IsUpdateAllPossible = isUpdatePossible;
            }
            finally
            {
                IsSearchingForDeviceToolUpdate = false;
            }
        }

        /// <summary>
        /// The setter skips the notification only when the same instance is assigned again.
        /// </summary>
        public IEnumerable<DeviceToolProperties> DeviceTools
        {
            get { return _deviceTools; }
            set
            {
                if (Equals(_deviceTools, value))
                {
                    return;
                }

                _deviceTools = value;
                OnPropertyChanged(nameof(DeviceTools));
            }
        }

        /// <summary>
        /// Setting the selection also raises IsDeviceToolSelected, which is derived from it.
        /// </summary>
        public DeviceToolProperties SelectedDeviceTool
        {
            get { return _selectedDeviceTool; }
            set
            {
                if (_selectedDeviceTool == value)
                {
                    return;
                }

                _selectedDeviceTool = value;
                OnPropertyChanged(nameof(SelectedDeviceTool));
                OnPropertyChanged(nameof(IsDeviceToolSelected));
            }
        }

        public bool IsDeviceToolSelected
        {
            get { return SelectedDeviceTool != null; }
        }

        public ICommand InstallFromFileCommand { get; set; }

        /// <summary>
        /// Mediator sink; its bool argument is not read. Calls from other threads are marshalled to
        /// the dispatcher with a synchronous Invoke, which binds to the parameterless overload
        /// below.
        /// </summary>
        [MediatorMessageSink("RefreshToolRepository")]
        void RefreshToolRepository(bool dummy)
        {
            if (!_systemInstances.Dispatcher.CheckAccess())
            {
                _systemInstances.Dispatcher.Invoke(RefreshToolRepository);
                return;
            }

            RefreshToolRepository();
        }

        /// <summary>
        /// Rebuilds DeviceTools from the installed tokens only, so entries lose UpdateInfo and
        /// HasCheckedForUpdate until the next search. The selection is carried over by ToolGuid
        /// onto the rebuilt entry, which is also flagged IsSelected; if the tool is gone, the
        /// selection becomes null.
        /// </summary>
        private void RefreshToolRepository()
        {
            DeviceToolProperties selectedDeviceTool = null;
            var list = GetCurrentDeviceTools().ToList();

            if (SelectedDeviceTool != null)
            {
                // Entry instances are replaced, so the old selection is found again by ToolGuid in
                // the rebuilt list.
                selectedDeviceTool = list.FirstOrDefault(properties => properties.ToolGuid == SelectedDeviceTool.ToolGuid);
            }

            if (DeviceTools != null)
            {
                // Clears IsWaiting on the outgoing entries, which makes the waiting check that
                // UpdateTool passed to GetUpdate return false for them; rebuilt entries start with
                // IsWaiting false.
                foreach (var deviceTool in DeviceTools)
                {
                    deviceTool.IsWaiting = false;
                }
            }

            // Selection is restored after DeviceTools changes, so the bound list already contains
            // the instance being selected.
            DeviceTools = list;

            if (selectedDeviceTool != null)
            {
                selectedDeviceTool.IsSelected = true;
            }

            SelectedDeviceTool = selectedDeviceTool;
        }

        /// <summary>
        /// Creates one IsLocal entry per ToolManager token, filling id, version, licenses, catalog,
        /// icon, description and release notes from the token and its manifest. The release date is
        /// requested through StartSetReleaseDate, whose callback writes it into Date.
        /// </summary>
        private IEnumerable<DeviceToolProperties> GetCurrentDeviceTools()
        {
            var list = new List<DeviceToolProperties>();
            foreach (var deviceToolToken in DeviceToolTokens)
            {
                var token = new DeviceToolProperties(_systemInstances, this)
                {
                    ToolGuid = deviceToolToken.Manifest.ToolGuid,
                    LicenseList = GetLicenseList(deviceToolToken.Manifest.Metadata),
                    IsLocal = true,
                    Token = deviceToolToken,
                    Id = deviceToolToken.Manifest.Id,
                    IsCorrupted = deviceToolToken.IsCorrupted,
                    Version = deviceToolToken.Manifest.Version,
                    Products = _systemInstances.CatalogManager.GetDeviceToolCatalog(deviceToolToken),
                    ImageSource = ImageHelper.GetBitmapImageFromByteArray(deviceToolToken.GetIcon()),
                    Description = deviceToolToken.GetDescription(),
                    ReleaseNotes = deviceToolToken.GetReleaseNotes(),
                };
                this.StartSetReleaseDate(token, deviceToolToken.Manifest.ToolGuid, deviceToolToken.Manifest.Version,
                    (toolProperties, date) =>
                    {
                        toolProperties.Date = date;
                    });
                list.Add(token);
            }

            return list;
        }

        /// <summary>
        /// Reads the optional LicenseInfo metadata entry as JSON into a LicenseList. A missing key
        /// or an empty value yields a list with an empty Licenses array.
        /// </summary>
        private LicenseList GetLicenseList(Dictionary<string, string> metadata)
        {
            var licenseList = new LicenseList { Licenses = new License[] { } };
            if (metadata.ContainsKey("LicenseInfo"))
            {
                var metadataValue = metadata["LicenseInfo"];
                if (!string.IsNullOrEmpty(metadataValue))
                {
                    licenseList = JsonConvert.DeserializeObject<LicenseList>(metadataValue);
                }
            }

            return licenseList;
        }

        /// <summary>
        /// Read from ToolManager on each access, so every rebuild sees the current tokens.
        /// </summary>
        public IEnumerable<IToolToken> DeviceToolTokens
        {
            get
            {
                return _systemInstances.ToolManager.DeviceToolTokens;
            }
        }

        public ICommand SearchForDeviceToolUpdateCommand { get; }

        /// <summary>
        /// Raises the change on every assignment, even with an equal value.
        /// </summary>
        public double CurrentSearchProgress
        {
            get { return _currentSearchProgress; }
            set
            {
                _currentSearchProgress = value;
                OnPropertyChanged(nameof(CurrentSearchProgress));
            }
        }

        public string Statustext
        {
            get { return _statustext; }
            set
            {
                _statustext = value;
                OnPropertyChanged(nameof(Statustext));
            }
        }

        /// <summary>
        /// Raises PropertyChanged on every set, even when unchanged; ReadyToSelectPluginCallback
        /// checks the current value, so a repeated false set also releases a parked selection.
        /// </summary>
        public bool IsSearchingForDeviceToolUpdate
        {
            get { return _isSearchingForDeviceToolUpdate; }
            set
            {
                _isSearchingForDeviceToolUpdate = value;
                OnPropertyChanged(nameof(IsSearchingForDeviceToolUpdate));
            }
        }

        public ICommand UpdateAllCommand { get; set; }
        private static readonly Log Log = new Log(typeof(DeviceToolStatusViewModel));

        /// <summary>
        /// Collects the Info of every entry with HasUpdate into _multiUpdates, then starts the bulk
        /// update with the confirmation dialog. HasUpdate implies UpdateInfo is non-null, so the
        /// Select never reads a null UpdateInfo.
        /// </summary>
        private void UpdateAll(object obj)
        {
            _multiUpdates = DeviceTools.Where(p => p.HasUpdate).Select(p => p.UpdateInfo.Info).ToArray();
            UpdateAll(true);
        }
        /// <summary>
        /// Downloads and applies every update in _multiUpdates behind one progress dialog. It
        /// returns true only on UpdateConclusion.Success; every other outcome returns false, most
        /// of them after a message dialog. _multiInvocationBlock keeps a second call from
        /// overlapping and is released in finally.
        /// </summary>
        private async Task<bool> UpdateAll(bool showConfirmationDialog)
        {
            Log.Info("Multi-plugin update triggered.");
            if (_multiInvocationBlock)
            {
                return false;
            }
            _multiInvocationBlock = true;

            // The progress dialog's cancel command cancels this source, whose token goes to
            // GetUpdate.
            var cancel = new CancellationTokenSource();
            var progress = new ProgressDialogViewModel()
            {
                Caption = Core.Properties.Resources.SuiteCore_DownloadingUpdate,
                CancelCommand = new RelayCommand(o =>
                {
                    cancel.Cancel();
                }),
                IsProgressVisible = true,
            };

            try
            {
                Log.Info("Multi-plugin update trigger accepted.");
                if (!_systemInstances.UpdateManager.CheckMultiInstances())
                {
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        Core.Properties.Resources.SuiteCore_MoreThanOneSuiteInstancesRunning,
                        Core.Properties.Resources.SuiteCore_InstallationProblem, DialogIcon.Error, DialogButtons.Ok);
                    return false;
                }

                // Skipped when the rerun delegate calls this method with false.
                if (showConfirmationDialog)
                {
                    var confirm = await _systemInstances.DialogService.ShowMessageDialogAsync(
                        Resources.Suite_UpdateAllPreparing,
                        Resources.Suite_UpdateAllPlugIns, DialogIcon.Warning, DialogButtons.OkCancel);

                    if (confirm != MessageDialogOk)
                    {
                        return false;
                    }
                }

                // The dialog is shown before the progress handler is wired; its cancel button
                // becomes visible just before GetUpdate starts.
                await _systemInstances.DialogService.ShowProgressDialogAsync(progress);

                // Progress<int> raises ProgressChanged on the synchronization context captured at
                // its creation. Each report sets the percentage and rewrites the caption, e.g. a
                // report of 40 gives ProgressPercent 40 and the caption formatted with 40.
                var appliedProgress = new Progress<int>();
                appliedProgress.ProgressChanged += (sender, i) =>
                {
                    progress.ProgressPercent = i;
                    progress.Caption = string.Format(Resources.Suite_DownloadingUpdateProgress, i);
                };
                progress.IsCancelCommandVisible = true;
                Log.Info("Start Multi-plugin update.");
                // The two delegates are a rerun of the bulk update without confirmation and a
                // one-shot test of IsUpdatingAll: if the flag is true the expression sets it to
                // false and returns true (true && !false); if false it short-circuits and returns
                // false, leaving the flag unchanged.
                var updateResult = _systemInstances.UpdateManager.GetUpdate(_multiUpdates, appliedProgress, cancel.Token,
                    () => UpdateAll(false).ResultEx(),
                    () => IsUpdatingAll && !(IsUpdatingAll = false));

                UpdateConclusion result = updateResult.Item1;
                string message = updateResult.Item2;
                // The progress dialog is closed before any result dialog is shown.
                progress.FireCompleted();
                switch (result)
                {
                    case UpdateConclusion.Cancel:
                        Log.Info("Cancellation during Multi-plugin update.");
                        return false;
                    case UpdateConclusion.DelayedInstallationDataPreparation:
                        // The server is still preparing the package: IsUpdatingAll stays true, so
                        // a later single-tool update asks before overriding it.
                        IsUpdatingAll = true;
                        Log.Info("Multi-plugin update is packaged on server.");
                        _systemInstances.DialogService.ShowMessageDialogAsync(message,
                            Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_InstallationDataIsPreparedMessage,
                            DialogIcon.Informational, DialogButtons.Ok);
                        return false;
                    case UpdateConclusion.NotEnoughDiscSpace:
                        Log.Info($"No disc space for Multi-plugin update: {message}");
                        _systemInstances.DialogService.ShowMessageDialogAsync(
                            string.Format(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_DiskSpaceRequirements,
                                message),
                            Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_InstallationProblem, DialogIcon.Error,
                            DialogButtons.Ok);
                        return false;
                    case UpdateConclusion.Failure:
                    // CloudMaintenance and any other conclusion without its own case are reported
                    // here as a download failure.
                    default:
                        Log.Warn("Error during Multi-plugin update: " + message);
                        _systemInstances.DialogService.ShowMessageDialogAsync(
                            string.Format(Resources.Suite_ErrorWhileDownloadingUpdates, message),
                            Resources.Suite_DownloadFailed, DialogIcon.Critical, DialogButtons.Ok);
                        return false;
                    case UpdateConclusion.Success:
                        _systemInstances.UpdateManager.InitiateAvailableUpdate();
                        Log.Info("Multi-plugin update finished.");
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from the checks before the progress dialog opens,
                // closes the progress dialog and is reported as a download failure.
                Log.Warn("Exception during Plugin update", e);
                progress.FireCompleted();
                _systemInstances.DialogService.ShowMessageDialogAsync(
                    string.Format(Resources.Suite_ErrorWhileDownloadingUpdates, e.Message),
                    Resources.Suite_DownloadFailed, DialogIcon.Critical, DialogButtons.Ok);
                return false;
            }
            finally
            {
                _multiInvocationBlock = false;
            }

            return true;
        }

        /// <summary>
        /// Set only by a search that reached the server; a search that ends offline leaves the
        /// previous value.
        /// </summary>
        public bool IsUpdateAllPossible
        {
            get { return _isUpdateAllPossible; }
            set
            {
                if (value == _isUpdateAllPossible)
                {
                    return;
                }

                _isUpdateAllPossible = value;
                OnPropertyChanged(nameof(IsUpdateAllPossible));
            }
        }

        /// <summary>
        /// Shared with the entries: set when a bulk update is deferred for server preparation,
        /// cleared by the one-shot check handed to GetUpdate or when the user lets a single-tool
        /// update go ahead.
        /// </summary>
        public bool IsUpdatingAll
        {
            get { return _isUpdatingAll; }
            set
            {
                if (value == _isUpdatingAll)
                {
                    return;
                }

                _isUpdatingAll = value;
                OnPropertyChanged(nameof(IsUpdatingAll));
            }
        }

        /// <summary>
        /// One row of the list, either an installed tool (Token set, IsLocal true) or a server-only
        /// offer (UpdateInfo set, IsLocal false). Its derived flags come from IsLocal, IsRemote,
        /// HasCheckedForUpdate and UpdateInfo, whose setters raise the dependent names. Install,
        /// update and uninstall run through UpdateManager, each guarded by this entry's own
        /// _multiInvocationBlock.
        /// </summary>
        public class DeviceToolProperties : BindableBase, IInstallToolState
        {
            private static readonly Log Log = new Log(typeof(DeviceToolProperties));
            /// <summary>
            /// Taken from the running WPF application when the entry is constructed;
            /// SetSelectedItem queues work on it.
            /// </summary>
            private readonly Dispatcher _dispatcher = System.Windows.Application.Current.Dispatcher;
            private bool _hasCheckedForUpdate;
            private UpdateInfo _updateInfo;
            private CatalogData2 _products;
            private readonly SystemInstances _systemInstances;
            private bool _releaseNotesVisible;
            private bool _installedReleaseNotesVisible;
            private bool _isLocal;
            private bool _isRemote;
            private bool _isSelected;
            private bool _isWaiting;
            /// <summary>
            /// Checked by update, install and uninstall alike, so none of them starts while another
            /// is running on this entry.
            /// </summary>
            private bool _multiInvocationBlock;
            /// <summary>
            /// Owning view model; UpdateTool reads and clears its IsUpdatingAll flag.
            /// </summary>
            private readonly DeviceToolStatusViewModel _parent;
            private bool _showIncompatibleTools = false;
            /// <summary>
            /// Separate AboutViewModel per entry, supplying the suite-update state used by
            /// SuiteUpdateLinkVisible, RequirementsMet and ShowSuiteAboutPage.
            /// </summary>
            private readonly AboutViewModel _aboutViewModel;
            private bool _isLicenseVisible;
            private string _releaseNotes;
            private string _incompatibleDeviceToolTip = Resources.Suite_IncompatibleDeviceToolTip;
            private string _updateButtonText = Core.Properties.Resources.SuiteCore_Update;
            /// <summary>
            /// Set by the search when the offered version depends on the suite version;
            /// RequiredVersion then holds that dependency's version.
            /// </summary>
            public bool HasDependancy = false;
            public Version RequiredVersion;
            private string _date;
            private string _dateNewVersion;
            private string _dateUpdateVersion;
            private string _dateIncompatibleVersion;

            public DeviceToolProperties(SystemInstances systemInstances, DeviceToolStatusViewModel parent)
            {
                _systemInstances = systemInstances;
                _aboutViewModel = new AboutViewModel(_systemInstances);
                _parent = parent;
                // Update is enabled only while HasUpdate holds.
                UpdateToolCommand = new RelayCommand(o => UpdateTool(o), _ => HasUpdate);
                // Install is enabled for server-only entries whose dependencies include none with
                // an empty TypeId. IsNew is tested first, so UpdateInfo is read only on entries
                // the search created from an update info.
                InstallToolCommand = new RelayCommand(o => InstallTool(o), _ => IsNew && UpdateInfo.Dependencies.Count(info => info.Info.TypeId.Equals(Guid.Empty)) == 0);
                // Uninstall is enabled for installed tools when GetUninstall with the manifest
                // folder name and true returns true; DeinstallTool makes the same call without the
                // extra argument.
                DeinstallToolCommand =
                    new RelayCommand(DeinstallTool,
                        _ =>
                            IsLocal &&
                            _systemInstances.UpdateManager.GetUninstall(System.IO.Path.GetFileName(Token.ManifestBasePath), true));
                // Lets the user stop waiting for a delayed update; clearing IsWaiting makes the
                // waiting check passed to GetUpdate return false.
                CancelWaitingCommand = new RelayCommand(o => IsWaiting = false, _ => IsWaiting);
                ShowReleaseNotesCommand = new RelayCommand(ShowReleaseNote);
                ShowInstalledReleaseNotesCommand = new RelayCommand(ShowInstalledReleaseNote);
                ToggleLicenseVisiblityCommand = new RelayCommand(ToggleLicenseVisiblity);
                ShowSuiteUpdateCommand = new RelayCommand(ShowSuiteAboutPage);
            }

            public IToolToken Token { get; set; }

            public ICommand UpdateToolCommand { get; }

            public ICommand InstallToolCommand { get; }

            public ICommand DeinstallToolCommand { get; }

            public ICommand ShowReleaseNotesCommand { get; }

            public ICommand CancelWaitingCommand { get; }

            public ICommand ShowInstalledReleaseNotesCommand { get; }

            public ICommand ShowIncompatibleToolCommand { get; }

            public ICommand ShowSuiteUpdateCommand { get; }

            /// <summary>
            /// Licenses are offered only for installed tools.
            /// </summary>
            public bool HasLicense
            {
                get
                {
                    return this._isLocal;
                }
            }

            public bool IsLicenseVisible
            {
                get { return _isLicenseVisible; }
                set
                {
                    if (_isLicenseVisible != value)
                    {
                        _isLicenseVisible = value;
                        OnPropertyChanged(nameof(IsLicenseVisible));
                    }
                }
            }

            public ICommand ToggleLicenseVisiblityCommand { get; }
            public void ToggleLicenseVisiblity(object o)
            {
                IsLicenseVisible = !IsLicenseVisible;
            }

            public Guid ToolGuid { get; set; }

            public string Id { get; set; }

            public bool IsCorrupted { get; set; }

            public string Version { get; set; }

            public LicenseList LicenseList { get; set; }

            /// <summary>
            /// Release date of the installed version, written by the release-date callback;
            /// SetProperty raises the change.
            /// </summary>
            public string Date
            {
                get => _date;
                set => base.SetProperty(ref _date, value);
            }

            /// <summary>
            /// Release date of the version a server-only entry offers.
            /// </summary>
            public string DateNewVersion
            {
                get => _dateNewVersion;
                set => base.SetProperty(ref _dateNewVersion, value);
            }

            /// <summary>
            /// Release date of the update version, set when a search finds an update.
            /// </summary>
            public string DateUpdateVersion
            {
                get => _dateUpdateVersion;
                set => base.SetProperty(ref _dateUpdateVersion, value);
            }

            /// <summary>
            /// Release date of the incompatible offered version; the search clears it before the
            /// callback refills it.
            /// </summary>
            public string DateIncompatibleVersion
            {
                get => _dateIncompatibleVersion;
                set => base.SetProperty(ref _dateIncompatibleVersion, value);
            }

            /// <summary>
            /// Offered version that requires a suite version, set by the search.
            /// </summary>
            public string VersionIncompatible { get; set; }

            public CatalogData2 Products
            {
                get
                {
                    return _products;
                }
                set
                {
                    _products = value;
                    OnPropertyChanged(nameof(Products));
                }
            }

            public BitmapSource ImageSource { get; set; }

            public bool HasCheckedForUpdate
            {
                get { return _hasCheckedForUpdate; }
                set
                {
                    _hasCheckedForUpdate = value;
                    OnPropertyChanged(nameof(HasCheckedForUpdate));
                }
            }

            /// <summary>
            /// Setting UpdateInfo raises every flag derived from it so bindings refresh together.
            /// </summary>
            public UpdateInfo UpdateInfo
            {
                get { return _updateInfo; }
                set
                {
                    _updateInfo = value;
                    OnPropertyChanged(nameof(UpdateInfo));
                    OnPropertyChanged(nameof(ReleaseNotesLinkVisible));
                    OnPropertyChanged(nameof(HasUpdate));
                    OnPropertyChanged(nameof(IsLatest));
                    OnPropertyChanged(nameof(SuiteUpdateLinkVisible));
                }
            }

            /// <summary>
            /// True for entries from GetCurrentDeviceTools until a search completes, because the
            /// second pass of a search sets IsRemote on every entry it keeps.
            /// </summary>
            public bool IsLocalOnly
            {
                get { return IsLocal && !IsRemote; }
            }

            public bool IsNew
            {
                get { return !IsLocal; }
            }

            /// <summary>
            /// All three must hold. Example: a server-only entry has UpdateInfo and
            /// HasCheckedForUpdate but IsLocal false, so HasUpdate stays false and only Install
            /// applies.
            /// </summary>
            public bool HasUpdate
            {
                get { return this.HasCheckedForUpdate && UpdateInfo != null && IsLocal; }
            }

            /// <summary>
            /// Installed, seen by a completed search, and no update offered.
            /// </summary>
            public bool IsLatest
            {
                get { return IsLocal && IsRemote && UpdateInfo == null; }
            }

            /// <summary>
            /// Server-only entries have no Token, so only installed entries can report an
            /// incompatibility note.
            /// </summary>
            public bool IsIncompatible
            {
                get { return Token != null && Token.GetIncompatibilityNote() != null; }
            }

            /// <summary>
            /// Mirrors ShowIncompatibleToolItems, which the search sets when a suite-version
            /// dependency is found.
            /// </summary>
            public bool IsToolIncompatible
            {
                get { return ShowIncompatibleToolItems; }
            }

            /// <summary>
            /// True while a delayed update is being prepared on the server; set by UpdateTool and
            /// cleared by CancelWaitingCommand, a repository refresh or the one-shot check passed
            /// to GetUpdate.
            /// </summary>
            public bool IsWaiting
            {
                get { return _isWaiting; }

                set
                {
                    if (value == this._isWaiting)
                    {
                        return;
                    }

                    this._isWaiting = value;
                    OnPropertyChanged(nameof(IsWaiting));
                    OnPropertyChanged(nameof(IsWaiting));
                }
            }

            public bool IsLocal
            {
                get { return _isLocal; }
                set
                {
                    if (value == this._isLocal)
                    {
                        return;
                    }

                    this._isLocal = value;
                    OnPropertyChanged(nameof(IsLocal));
                    OnPropertyChanged(nameof(IsLocalOnly));
                    OnPropertyChanged(nameof(IsNew));
                    OnPropertyChanged(nameof(HasUpdate));
                    OnPropertyChanged(nameof(IsLatest));
                }
            }

            public bool IsRemote
            {
                get { return _isRemote; }
                set
                {
                    if (value == this._isRemote)
                    {
                        return;
                    }

                    this._isRemote = value;
                    OnPropertyChanged(nameof(IsRemote));
                    OnPropertyChanged(nameof(IsLocalOnly));
                    OnPropertyChanged(nameof(IsLatest));
                }
            }

            public bool IsSelected
            {
                get { return _isSelected; }
                set
                {
                    if (value == _isSelected)
                    {
                        return;
                    }

                    _isSelected = value;
                    OnPropertyChanged(nameof(IsSelected));
                }
            }

            public string Description { get; set; }

            public bool ReleaseNotesVisible
            {
                get { return _releaseNotesVisible; }
                set
                {
                    if (value == _releaseNotesVisible)
                    {
                        return;
                    }

                    _releaseNotesVisible = value;
                    OnPropertyChanged(nameof(ReleaseNotesVisible));
                }
            }

            public bool InstalledReleaseNotesVisible
            {
                get { return _installedReleaseNotesVisible; }
                set
                {
                    if (value == _installedReleaseNotesVisible)
                    {
                        return;
                    }

                    _installedReleaseNotesVisible = value;
                    OnPropertyChanged(nameof(InstalledReleaseNotesVisible));
                }
            }

            public string ReleaseNotes
            {
                get { return _releaseNotes; }
                set
                {
                    if (_releaseNotes == value)
                    {
                        return;
                    }

                    _releaseNotes = value;
                    OnPropertyChanged(nameof(ReleaseNotes));
                    OnPropertyChanged(nameof(InstalledReleaseNotesLinkVisible));
                }
            }

            public bool ShowIncompatibleToolItems
            {
                get { return _showIncompatibleTools; }
                set
                {
                    if (value == _showIncompatibleTools)
                    {
                        return;
                    }

                    _showIncompatibleTools = value;
                    OnPropertyChanged(nameof(ShowIncompatibleToolItems));
                }
            }

            /// <summary>
            /// Version of the assembly that contains this code, as text.
            /// </summary>
            public string VersionCurrent
            {
                get
                {
                    return Convert.ToString(Assembly.GetExecutingAssembly()
                        .GetName()
                        .Version);
                }
            }

            public bool InstalledReleaseNotesLinkVisible
            {
                get { return !string.IsNullOrWhiteSpace(ReleaseNotes); }
            }

            /// <summary>
            /// A missing UpdateInfo or blank release notes hides the link.
            /// </summary>
            public bool ReleaseNotesLinkVisible
            {
                get { return !string.IsNullOrWhiteSpace(UpdateInfo?.ReleaseNotes); }
            }

            /// <summary>
            /// Parsed on each read from the AboutViewModel's newest suite version text;
            /// Version.Parse throws on text that is not a version.
            /// </summary>
            public Version NewVersion
            {
                get
                {
                    return System.Version.Parse(_aboutViewModel.NewestSuiteVersion);
                }
            }

            /// <summary>
            /// Evaluated left to right, so NewVersion is parsed only when the about view reports a
            /// suite update and this tool has a suite dependency. The link then shows when the
            /// newest suite version meets RequiredVersion, e.g. newest 3.2 against required 3.1.
            /// </summary>
            public bool SuiteUpdateLinkVisible
            {
                get
                {
                    return _aboutViewModel.HasUpdate && HasDependancy && NewVersion >= RequiredVersion;
                }
            }

            /// <summary>
            /// True only when no suite update is pending and no suite dependency was recorded.
            /// </summary>
            public bool RequirementsMet
            {
                get
                {
                    return !_aboutViewModel.HasUpdate && !HasDependancy;
                }
            }

            /// <summary>
            /// Count through the null-conditional yields int?; with no UpdateInfo or no
            /// Dependencies the comparison with 0 is false and the enabled tooltip is returned.
            /// Otherwise the first dependency with an empty TypeId names what blocks installation,
            /// the same test InstallToolCommand uses.
            /// </summary>
            public string InstallDeviceToolTip
            {
                get
                {
                    if (UpdateInfo?.Dependencies?.Count(info => info.Info.TypeId.Equals(Guid.Empty)) > 0)
                    {
                        return string.Format(Resources.Suite_InstallToolToolTipDisabled,
                            UpdateInfo.Dependencies.First(info => info.Info.TypeId.Equals(Guid.Empty)).Info.Description);
                    }

                    return Resources.Suite_InstallDeviceToolTipEnabled;
                }
            }

            public string IncompatibleDeviceToolTip
            {
                get { return _incompatibleDeviceToolTip; }
                set
                {
                    if (value == _incompatibleDeviceToolTip)
                        return;
                    _incompatibleDeviceToolTip = value;
                    OnPropertyChanged(nameof(IncompatibleDeviceToolTip));
                }
            }

            /// <summary>
            /// Label for server-only entries, set to the install text by the search; it defaults to
            /// the update text.
            /// </summary>
            public string ButtonTextForIncompatible
            {
                get { return _updateButtonText; }
                set
                {
                    if (value == _updateButtonText)
                        return;
                    _updateButtonText = value;
                }
            }

            /// <summary>
            /// Uninstalls this installed tool by its manifest folder name; InitiateAvailableUpdate
            /// runs only when GetUninstall returns true. The guard is released in finally on every
            /// path, including the multi-instance refusal.
            /// </summary>
            private void DeinstallTool(object obj)
            {
                Log.Info("Plugin uninstall triggered.");
                if (_multiInvocationBlock)
                {
                    return;
                }
                _multiInvocationBlock = true;

                try
                {
                    Log.Info("Plugin uninstall trigger accepted.");
                    if (!_systemInstances.UpdateManager.CheckMultiInstances())
                    {
                        _systemInstances.DialogService.ShowMessageDialogAsync(
                            Core.Properties.Resources.SuiteCore_MoreThanOneSuiteInstancesRunning,
                            Core.Properties.Resources.SuiteCore_InstallationProblem, DialogIcon.Error, DialogButtons.Ok).WaitEx();
                        return;
                    }

                    if (_systemInstances.UpdateManager.GetUninstall(System.IO.Path.GetFileName(Token.ManifestBasePath)))
                    {
                        _systemInstances.UpdateManager.InitiateAvailableUpdate();
                    }

                    Log.Info("Plugin uninstall finished.");
                }
                finally
                {
                    _multiInvocationBlock = false;
                }
            }

            /// <summary>
            /// Command entry point; waits for the asynchronous install through WaitEx before
            /// returning.
            /// </summary>
            private void InstallTool(object a) => InstallToolAsync().WaitEx();

            /// <summary>
            /// Runs InstallToolWorkflow for this entry's UpdateInfo and returns its result. A
            /// cancellation ends quietly with false, and a call while another action runs returns
            /// false without starting anything.
            /// </summary>
            private async Task<bool> InstallToolAsync()
            {
                var res = false;
                if (_multiInvocationBlock)
                {
                    return false;
                }

                _multiInvocationBlock = true;

                try
                {
                    var workflow = new InstallToolWorkflow(_systemInstances.UpdateManager, _systemInstances.Mediator, _updateInfo, this);
                    res = await workflow.ExecuteAsync();
                }
                catch (OperationCanceledException)
                {
                }
                finally
                {
                    _multiInvocationBlock = false;
                }

                return res;
            }

            private void ShowReleaseNote(object obj)
            {
                ReleaseNotesVisible = !ReleaseNotesVisible;
            }

            private void ShowInstalledReleaseNote(object obj)
            {
                InstalledReleaseNotesVisible = !InstalledReleaseNotesVisible;
            }

            /// <summary>
            /// Updates this one tool. It refuses while more than one suite instance runs, asks
            /// before overriding a deferred bulk update, then runs the download on a worker task
            /// and takes its result. Returns true only on UpdateConclusion.Success.
            /// </summary>
            private bool UpdateTool(object obj)
            {
                Log.Info("Plugin update triggered.");
                if (_multiInvocationBlock)
                {
                    return false;
                }
                _multiInvocationBlock = true;

                try
                {
                    Log.Info("Plugin update trigger accepted.");
                    if (!_systemInstances.UpdateManager.CheckMultiInstances())
                    {
                        _systemInstances.DialogService.ShowMessageDialogAsync(
                            Core.Properties.Resources.SuiteCore_MoreThanOneSuiteInstancesRunning,
                            Core.Properties.Resources.SuiteCore_InstallationProblem, DialogIcon.Error, DialogButtons.Ok).WaitEx();
                        return false;
                    }

                    // When the parent has a bulk update waiting on server preparation, Yes clears
                    // that flag and continues with this single update; any other answer returns
                    // false and keeps the bulk flag.
                    if (_parent != null && _parent.IsUpdatingAll)
                    {
                        var dialogResult = _systemInstances.DialogService.ShowMessageDialogAsync(
                            Resources.Suite_PendingBulkUpdateMessage,
                            Resources.Suite_PendingBulkUpdateDetected, DialogIcon.Warning, DialogButtons.YesNo).ResultEx();

                        if (dialogResult != MessageDialogYes)
                        {
                            return false;
                        }

                        _parent.IsUpdatingAll = false;
                    }

                    // The download runs inside Task.Run and its boolean result is taken with
                    // ResultEx before the guard is released in finally.
                    var updated = Task.Run(() =>
                    {
                        var cancel = new CancellationTokenSource();
                        var progress = new ProgressDialogViewModel()
                        {
                            Caption = Core.Properties.Resources.SuiteCore_DownloadingUpdate,
                            CancelCommand = new RelayCommand(o =>
                            {
                                cancel.Cancel();
                            }),
                            IsProgressVisible = true,
                        };

                        try
                        {
                            _systemInstances.DialogService.ShowProgressDialogAsync(progress);

                            var appliedProgress = new Progress<int>();
                            appliedProgress.ProgressChanged += (sender, i) =>
                            {
                                progress.ProgressPercent = i;
                                progress.Caption = string.Format(Resources.Suite_DownloadingUpdateProgress, i);
                            };
                            progress.IsCancelCommandVisible = true;
                            Log.Info("Start Plugin update.");
                            // Same delegate pattern as the bulk update: a rerun of UpdateTool with
                            // the same argument, and a one-shot check that returns true and clears
                            // IsWaiting only when IsWaiting was true.
                            var updateResult = _systemInstances.UpdateManager.GetUpdate(new[] { UpdateInfo.Info }, appliedProgress, cancel.Token,
                                () => UpdateTool(obj),
                                () => IsWaiting && !(IsWaiting = false));

                            UpdateConclusion result = updateResult.Item1;
                            string message = updateResult.Item2;
                            progress.FireCompleted();
                            switch (result)
                            {
                                case UpdateConclusion.Cancel:
                                    Log.Info("Cancellation during Plugin update.");
                                    return false;
                                case UpdateConclusion.DelayedInstallationDataPreparation:
                                    // Marks the entry as waiting for the server package, which
                                    // enables CancelWaitingCommand.
                                    IsWaiting = true;
                                    Log.Info("Plugin update is packaged on server.");
                                    _systemInstances.DialogService.ShowMessageDialogAsync(message,
                                        ToolSuite.Core.Properties.Resources.SuiteCore_InstallationDataIsPreparedMessage,
                                        DialogIcon.Informational, DialogButtons.Ok);
                                    return false;
                                case UpdateConclusion.NotEnoughDiscSpace:
                                    Log.Info($"No disc space for plugin update: {message}");
                                    _systemInstances.DialogService.ShowMessageDialogAsync(
                                        string.Format(
                                            ToolSuite.Core.Properties.Resources.SuiteCore_DiskSpaceRequirements,
                                            message),
                                        ToolSuite.Core.Properties.Resources.SuiteCore_InstallationProblem,
                                        DialogIcon.Error, DialogButtons.Ok);
                                    return false;
                                // Maintenance gets its own message here, whereas the bulk path
                                // reports it as a failure.
                                case UpdateConclusion.CloudMaintenance:
                                    Log.Info($"Cloud services under maintenance: {message}");
                                    _systemInstances.DialogService.ShowMessageDialogAsync(
                                        string.Format(
                                            ToolSuite.Core.Properties.Resources.SuiteCore_CloudMaintenanceMessage,
                                            message),
                                        ToolSuite.Core.Properties.Resources.SuiteCore_CloudMaintenanceMessageCaption,
                                        DialogIcon.Error, DialogButtons.Ok);
                                    return false;
                                case UpdateConclusion.Failure:
                                default:
                                    Log.Warn("Error during Plugin update: " + message);
                                    _systemInstances.DialogService.ShowMessageDialogAsync(
                                        string.Format(Resources.Suite_ErrorWhileDownloadingUpdates, message),
                                        Resources.Suite_DownloadFailed, DialogIcon.Critical, DialogButtons.Ok);
                                    return false;
                                case UpdateConclusion.Success:
                                    _systemInstances.UpdateManager.InitiateAvailableUpdate();
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Warn("Exception during Plugin update", e);
                            progress.FireCompleted();
                            _systemInstances.DialogService.ShowMessageDialogAsync(
                                string.Format(Resources.Suite_ErrorWhileDownloadingUpdates, e.Message),
                                Resources.Suite_DownloadFailed, DialogIcon.Critical, DialogButtons.Ok);
                            return false;
                        }

                        return true;
                    }).ResultEx();
                    Log.Info("Plugin update finished.");
                    return updated;
                }
                finally
                {
                    _multiInvocationBlock = false;
                }
            }

            /// <summary>
            /// Opens the About page only when the about view reports a suite update; otherwise the
            /// command does nothing.
            /// </summary>
            void ShowSuiteAboutPage(object obj)
            {
                if (_aboutViewModel.HasUpdate)
                {
                    SetSelectedItem<AboutViewModel>();
                }
            }

            /// <summary>
            /// Queues the backstage selection at SystemIdle priority, which runs after pending
            /// dispatcher work of higher priority, waits for it, and only then makes the backstage
            /// visible.
            /// </summary>
            async Task SetSelectedItem<T>()
            {
                await _dispatcher.InvokeAsync(SelectBackstageItem<T>, DispatcherPriority.SystemIdle);
                _systemInstances.BackstageViewModel.IsBackstageVisible = true;
            }

            /// <summary>
            /// Selects the backstage item by view model type, here AboutViewModel.
            /// </summary>
            void SelectBackstageItem<T>()
            {
                _systemInstances.BackstageViewModel.SetSelectedItem(typeof(T));
            }
        }
    }
}
