/*
 * Builds and maintains a sidebar list of the firmware documents available to one or more selected
 * devices. It also offers a toggle that hides incompatible entries and a command that installs a
 * firmware file from disk. Initialization gathers firmware download helpers from every device item
 * view model and groups them into single-device or multi-device list items. It then starts a
 * compatibility checker that replaces the previous one. Work that reads or changes Items goes
 * through a SynchronizedTaskRunner bound to the constructing thread's synchronization context.
 * Setting changes and helper-change events from the device items feed back into filter refreshes
 * and re-initialization, and the handlers are detached in Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Cloud.Interfaces;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DialogService;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.FirmwareAdapter;
using Zallevia.MyProjects.Facade;
using Zallevia.Suite.Design;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Managers.Timer;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using FirmwareInfo = Zallevia.Cloud.Interfaces.FirmwareInfo;
using Localization = Zallevia.Cloud.Interfaces.Localization;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    /// <summary>
    /// Sidebar list function with one extra toggle command. Its filtered view is sorted by
    /// FirmwareItemComparer.Inverted and filtered by FilterIncompatibleFirmware.
    /// </summary>
    public class SidebarFirmwareListViewModel : ListFunctionViewModel, IHaveAdditionalCommand
    {
        // ReSharper disable once PossiblyImpureMethodCallOnReadonlyVariable
        private static readonly Log Log = new Log(nameof(SidebarFirmwareListViewModel));

        private readonly IDialogService _dialogService;
        private bool _isSearching;
        private bool _noDocsAvailable;
        private readonly SystemInstancesBase _systemInstances;
        private readonly RescanDeviceHandler _rescanHandler;
        /// <summary>
        /// Device item view models the list is built for. The constructor guarantees at least one,
        /// and the count decides between the single-device and multi-device initialization paths.
        /// </summary>
        private readonly List<ListItemDeviceViewModel> _itemViewModels;
        /// <summary>
        /// Runs delegates on the scheduler captured in the constructor, so list mutations and item
        /// lookups happen on that context whichever thread starts them.
        /// </summary>
        private readonly SynchronizedTaskRunner _taskRunner;
        private readonly ToggleCommandButtonSettings _toggle;
        /// <summary>
        /// Set only while the local-file install workflow runs. While set, helper-change events
        /// from the device items are ignored so the install flow controls the refresh itself.
        /// </summary>
        private bool _eventHandlingSuppressed;
        private bool _serverUnavailable;
        private bool _isFirmwareChecking;

        /// <summary>
        /// Cached copy of the HideIncompatibleFirmware setting, compared in
        /// ToggleFilterIncompatibleFirmware to make repeated toggles with the same value do
        /// nothing.
        /// </summary>
        private bool _hideIncompatibleFirmware;

        public SidebarFirmwareListViewModel(IFunctionHost host,
            IFunctionViewModel previousFunctionViewModel,
            SystemInstancesBase systemInstances, IDialogService dialogService,
            Guid documentTypeId, RescanDeviceHandler rescanHandler, List<ListItemDeviceViewModel> itemViewModels)
            : base(host, previousFunctionViewModel, Resources.Suite_DeviceServicesView_Firmware,
                DeviceServiceAutomationIds.DeviceActionsFirmwareId)
        {
            Log.Debug("DocumentListViewModel - Entered constructor.");
            if (dialogService == null)
            {
                Log.Fatal(() => "DocumentListViewModel- Parameter missing: dialogService.");
                throw new ArgumentNullException(nameof(dialogService));
            }

            // An empty list is rejected the same way as null, so later code that indexes
            // _itemViewModels[0] can rely on at least one element.
            if (itemViewModels == null || itemViewModels.Count == 0)
            {
                Log.Fatal(() => "DocumentListViewModel- Parameter missing: itemViewModels.");
                throw new ArgumentNullException(nameof(itemViewModels));
            }

            if (documentTypeId == Guid.Empty)
            {
                Log.Fatal(() => "DocumentListViewModel - Parameter missing: documentTypeId.");
                throw new ArgumentNullException(nameof(documentTypeId));
            }

            InitialSelection = true;

            // TaskScheduler.FromCurrentSynchronizationContext throws InvalidOperationException
            // when the current thread has no synchronization context, so this view model must be
            // constructed on such a thread, typically the UI thread.
            _taskRunner = new SynchronizedTaskRunner(
                defaultScheduler: TaskScheduler.FromCurrentSynchronizationContext(),
                defaultContinuationOptions: TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);
            _systemInstances = systemInstances;
            _dialogService = dialogService;
            _rescanHandler = rescanHandler;
            _itemViewModels = itemViewModels;

            NoDocsAvailable = false;

            _hideIncompatibleFirmware = _systemInstances.SettingsManager.HideIncompatibleFirmware;
            // The filter predicate receives plain objects from the collection view and casts them
            // to IFunctionViewModel before checking their status.
            FilteredItems.CustomSort = FirmwareItemComparer.Inverted;
            FilteredItems.Filter = o => FilterIncompatibleFirmware((IFunctionViewModel)o);

            // Unsubscribed in Dispose. Only changes to HideIncompatibleFirmware are acted on.
            _systemInstances.SettingsManager.OnSettingChanged += SettingsManager_OnSettingChanged;

            // Clicking the local-file button starts InstallLocalFileAsync without awaiting it. Any
            // exception it lets escape is shown as a warning dialog carrying the exception
            // message.
            CommandButtonSettings = new CommandButtonSettings
            {
                Title = Resources.Suite_DeviceServicesView_LocalFile,
                IsEnabled = true,
                IsHeroStyle = false,
                ActivateCommand = new Theme.Infrastructure.RelayCommand(o =>
                {
                    InstallLocalFileAsync().ApplyExceptionHandler(ex =>
                    {
                        _dialogService.ShowMessageDialogAsync(ex.Message,
                            Resources.Suite_DeviceServicesView_InstallError, DialogIcon.Warning);
                    });
                })
            };

            // Both toggle states route into ToggleFilterIncompatibleFirmware, and the initial
            // toggle state mirrors the stored setting.
            _toggle = new ToggleCommandButtonSettings(
                checkedAction: () => { ToggleFilterIncompatibleFirmware(true); },
                uncheckedAction: () => { ToggleFilterIncompatibleFirmware(false); },
                isToggled: systemInstances.SettingsManager.HideIncompatibleFirmware)
            {
                IsEnabled = true,
                Title = Theme.Icons.ControlIcons.GetIcon(@"filter3"),
                IsVisible = true,
                ToolTip = Resources.Suite_DeviceServicesView_OnlyCompatibleFirmware
            };

            AdditionalCommands = new ObservableCollection<CommandButtonSettingsBase>
            {
                _toggle
            };

            SetEnabled(true);

            // Runs on the thread pool. The local-file button is visible only if every device's
            // update function is an IFirmwareUpdate2 that reports at least one file extension. If
            // the check throws, visibility is left as it was.
            Task.Run(()=>CommandButtonSettings.IsVisible = _itemViewModels.Select(vm => vm.Device).All(device =>
                device.UpdateFirmwareFunction is IFirmwareUpdate2 d && d.GetFileExtensions().Any())).ApplyExceptionHandler(ex =>
            {
                // do nothing on exception
            });

            // Each device item reports changes to its firmware helpers. These are unsubscribed
            // again in Dispose.
            foreach (var itemViewModel in _itemViewModels)
            {
                itemViewModel.FirmwareHelperCollectionChanged += ItemViewModelOnFirmwareHelperCollectionChanged;
            }
            // Keeps IsSearchingAndListEmpty current whenever items are added, removed or cleared.
            Items.CollectionChanged += Items_CollectionChanged;
        }

        /// <summary>
        /// Reads the live setting rather than the cached field. When hiding is on, only items of
        /// SidebarFirmwareItemViewModelBase with status Incompatible are excluded, and every other
        /// item type always passes.
        /// </summary>
        private bool FilterIncompatibleFirmware(IFunctionViewModel item)
        {
            if (!_systemInstances.SettingsManager.HideIncompatibleFirmware)
            {
                return true;
            }
            if (item is SidebarFirmwareItemViewModelBase firmwareItem &&
                firmwareItem.Status == FirmwareFileStatus.Incompatible)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns early when the requested value equals the cached one. If writing the setting
        /// raises OnSettingChanged, the call that comes back here carries the same value and stops
        /// at this check.
        /// </summary>
        private void ToggleFilterIncompatibleFirmware(bool value)
        {
            if (_hideIncompatibleFirmware == value)
            {
                return;
            }

            _toggle.IsToggled = value;
            _hideIncompatibleFirmware = value;

            // Writes the setting only when it differs, so a call that originated from a setting
            // change does not write it again.
            if(_systemInstances.SettingsManager.HideIncompatibleFirmware != _hideIncompatibleFirmware)
            {
                _systemInstances.SettingsManager.HideIncompatibleFirmware = _hideIncompatibleFirmware;
            }

            // Re-applies the filter so items with status Incompatible appear or disappear
            // immediately.
            FilteredItems.Refresh();
        }

        private void SettingsManager_OnSettingChanged(SettingChangedEventArgs eventArgs)
        {
            if(eventArgs.SettingName == nameof(ISettingsManager.HideIncompatibleFirmware))
            {
                ToggleFilterIncompatibleFirmware(_systemInstances.SettingsManager.HideIncompatibleFirmware);
            }
        }

        public event EventHandler<AdditionalCommandsChangedEventArgs> AdditionalCommandsChanged;
        public IList<CommandButtonSettingsBase> AdditionalCommands { get; }
        public event EventHandler<EnabledChangedEventArgs> AdditionalCommandEnabledChanged;
        public bool Enabled { get; private set; }
        public bool IsFirmwareChecking
        {
            get => _isFirmwareChecking;
            set
            {
                if (value == _isFirmwareChecking)
                {
                    return;
                }

                _isFirmwareChecking = value;
                OnPropertyChanged(nameof(IsFirmwareChecking));
            }
        }
        public bool NoDocsAvailable
        {
            get => _noDocsAvailable;
            set
            {
                if (value == _noDocsAvailable)
                {
                    return;
                }

                _noDocsAvailable = value;
                OnPropertyChanged(nameof(NoDocsAvailable));
            }
        }

        internal FirmwareChecker FirmwareChecker { get; private set; }

        public bool IsSearching
        {
            get => _isSearching;
            set
            {
                if (value == _isSearching)
                {
                    return;
                }

                _isSearching = value;
                OnPropertyChanged(nameof(IsSearching));
                OnPropertyChanged(nameof(IsSearchingAndListEmpty));
            }
        }

        /// <summary>
        /// True only while a search is running and no item has been added yet; the
        /// collection-changed handler and the IsSearching setter keep it notified.
        /// </summary>
        public bool IsSearchingAndListEmpty => IsSearching && Items.Count == 0;

        public bool ServerUnavailable
        {
            get => _serverUnavailable;
            set
            {
                if (value == _serverUnavailable)
                {
                    return;
                }

                _serverUnavailable = value;
                OnPropertyChanged(nameof(ServerUnavailable));
            }
        }

        /// <summary>
        /// Re-entrancy guard. A call while a search is already running returns at once without
        /// waiting for that search, and the finally block clears the flag even when initialization
        /// throws.
        /// </summary>
        public async Task InitializeAsync()
        {
            if (IsSearching)
            {
                return;
            }
            IsSearching = true;
            try
            {
                await _taskRunner.Run(InternalInitializeAsync);
            }
            finally
            {
                IsSearching = false;
            }
        }

        /// <summary>
        /// Zero devices cannot reach this point because the constructor rejects an empty list.
        /// </summary>
        private async Task InternalInitializeAsync()
        {
            if (_itemViewModels.Count == 1)
            {
                await InitializeSingleAsync();
            }
            if (_itemViewModels.Count > 1)
            {
                await InitializeMultiAsync();
            }
        }

        /// <summary>
        /// Clears the list and rebuilds it from the single device's helpers. ServerUnavailable
        /// takes precedence over NoDocsAvailable when the list ends up empty.
        /// </summary>
        private async Task InitializeSingleAsync()
        {
            Log.Debug("Initialize(): void - Entered method.");
            Log.Debug("Initialize(): void - Start getting documenttypes!");
            ClearItems();
            var itemViewModel = _itemViewModels[0];
            ServerUnavailable = false;
            NoDocsAvailable = false;
            // Each helper is wrapped in a one-element list so the single-device path can share
            // AddItemsAsync with the multi-device path; the factory then takes fhs[0].
            var fwDownloadHelpers = (await itemViewModel.GetFirmwareDownloadHelpersAsync()).Select(fh => new List<FirmwareDownloadHelper> {fh}).ToList();
            await AddItemsAsync(fhs => new SidebarFirmwareItemViewModel(_functionHost, this, fhs[0], _systemInstances,
                    _dialogService, _rescanHandler, false), fwDownloadHelpers, false);

            if (itemViewModel.ServerUnavailable)
            {
                ServerUnavailable = true;
            }

            // An empty result sets NoDocsAvailable only when the server was reachable. For
            // example, an unreachable server with zero items shows ServerUnavailable alone.
            if (Items.Count == 0)
            {
                if (!ServerUnavailable)
                {
                    NoDocsAvailable = true;
                }
            }
            else
            {
                NoDocsAvailable = false;
            }
            Log.Debug("Initialize(): void - Leaving method.");
        }

        /// <summary>
        /// Lists firmware documents shared by every selected device. The helpers of all devices are
        /// fetched in parallel, and each shared document becomes one multi item holding every
        /// device's helper for it.
        /// </summary>
        private async Task InitializeMultiAsync()
        {
            ServerUnavailable = false;
            NoDocsAvailable = false;
            ClearItems();

            FirmwareDownloadHelper[][] firmwareHelpersArray = await Task.WhenAll(_itemViewModels.Select(vm => vm.GetFirmwareDownloadHelpersAsync()));
            // The distinct device types decide whether matching may fall back to hashes when no
            // document id is shared.
            IEnumerable<string> commonDeviceTypes = _itemViewModels.Select(d => d.Device.DeviceType).Distinct();
            var differentDevices = false;

            // checking if there are firmware documents that are available for all devices
            var matchingFirmwareIds = firmwareHelpersArray.Aggregate(
                firmwareHelpersArray[0].Select(f => f.FirmwareModel.DocumentId),
                (currentIds, nextHelper) => currentIds.Intersect(nextHelper.Select(f => f.FirmwareModel.DocumentId)));
            // Only mixed device types with no shared document switch to hash matching. Devices of
            // the same type with nothing in common continue with an empty dictionary, giving no
            // items and then NoDocsAvailable unless the server was unavailable.
            if (matchingFirmwareIds.Count() == 0 && commonDeviceTypes.Count() > 1)
            {
                differentDevices = true;
                await InitializeMultiDeviceAsync(firmwareHelpersArray, differentDevices);
                return;
            }

            // One list per shared document id, filled with the helper of each device that has it.
            // For example, ids {2,3} with two devices give two lists of two helpers each.
            var fwDownloadHelpers = matchingFirmwareIds.ToDictionary(guid => guid, guid => new List<FirmwareDownloadHelper>());
            foreach (FirmwareDownloadHelper downloadHelper in firmwareHelpersArray.SelectMany(hs => hs).Where(h => fwDownloadHelpers.ContainsKey(h.FirmwareModel.DocumentId)))
            {
                fwDownloadHelpers[downloadHelper.FirmwareModel.DocumentId].Add(downloadHelper);
            }

            // differentDevices is still false here, because the true case returned above.
            await AddItemsAsync(fhs => new SidebarFirmwareMultiItemViewModel(_functionHost, this, fhs, _systemInstances,
                _dialogService, _rescanHandler), fwDownloadHelpers.Values.ToList(), differentDevices);

            if (_itemViewModels.Any(vm => vm.ServerUnavailable))
            {
                ServerUnavailable = true;
            }

            if (Items.Count == 0)
            {
                if (!ServerUnavailable)
                {
                    NoDocsAvailable = true;
                }
            }
            else
            {
                NoDocsAvailable = false;
            }
            Log.Debug("Initialize(): void - Leaving method.");
        }

        #region SetFirmware

        /// <summary>
        /// Installs a firmware file chosen by the user. IO-Link files go through a direct install
        /// item, and every other file type goes through InstallWorkflow. The current
        /// synchronization context is captured before moving to the thread pool so the install item
        /// can be created back on it.
        /// </summary>
        private async Task InstallLocalFileAsync()
        {
            var syncContext = SynchronizationContext.Current;
            await TaskContext.ToThreadPool();

            // Uses the first device's update and check functions as representatives for all
            // selected devices. The cast relies on the update function being an IFirmwareUpdate2.
            var fwUpdateFunction = (IFirmwareUpdate2)_itemViewModels[0].Device.UpdateFirmwareFunction;
            var fwCheckFunction = _itemViewModels[0].Device.CheckFirmwareFunction;
            // Keeps only the extensions that every device supports and prefixes each with a dot.
            // For example, {"bin","iolfw"} and {"iolfw"} give [".iolfw"].
            var extensions = _itemViewModels.Select(vm => vm.Device).Aggregate(fwUpdateFunction.GetFileExtensions().AsEnumerable(),
                (current, d) => current.Intersect(((IFirmwareUpdate2)d.UpdateFirmwareFunction).GetFileExtensions()))
                .Select(ext => $".{ext}").ToArray();

            // Whenever the common extensions include .iolfw, this IO-Link path is taken and the
            // generic workflow below is never reached.
            var useOlfw = extensions.Contains(".iolfw");
            if (useOlfw)
            {
                // Initialize FIS to avoid the loading window during the firmware install operation
                var adapterManager = new Manager();
                // Adapter initialization starts in parallel with the file dialog and is awaited
                // only after the user has picked a file.
                var initTask = Task.Run(() => adapterManager.Initialize(""));

                // Prepare install file picker
                var dialog = new FileDialogViewModel
                {
                    Title = Resources.Suite_DeviceServicesView_Firmware,
                    DefaultExt = "",
                    Filter = "IO-Link Firmware File (*.iolfw)|*.iolfw",
                    AddExtension = true
                };
                var result = await _dialogService.ShowOpenFileDialogAsync(dialog);
                if (result == DialogResult.Cancel)
                {
                    // Cancelled
                    return;
                }

                await initTask;

                // Read information from file
                var fileName = dialog.FileName;
                // Uses the first reader that matches the file. With no matching reader, First
                // throws InvalidOperationException, which propagates to the command's exception
                // handler and appears as an install-error dialog.
                var (info, readerResult) = adapterManager.GetMatchingFirmwareReaders(fileName).First().Read(fileName);
                var localizations = new List<Localization>();
                foreach (var localization in info.Localizations)
                {
                    localizations.Add(new Localization
                    {
                        Language = localization.Language,
                        ReleaseNotes = localization.LocalizationEntry[localization.Language.ToString()]
                    });
                }

                var firmwareInfo = new FirmwareInfo
                {
                    Name = info.FileName,
                    CheckSum = info.Checksum.ToString(),
                    Version = info.Version,
                    Url = info.FilePath,
                    Localizations = localizations,
                    DateTime = DateTime.Parse(info.Metadata.Entries["ReleaseDate"].GetMetadata(), CultureInfo.InvariantCulture),
                };

                var firmwareModel = new FirmwareModel(firmwareInfo)
                {
                    DocumentLocation = ItemLocationType.Local,
                    PasswordRequired = info.Metadata.Entries["PasswordRequired"].GetMetadata().Equals("True")
                };

                // The helper is bound to the first device item, so this path installs through a
                // single-device item even when several devices are selected.
                var downloadHelper = new FirmwareDownloadHelper(firmwareModel,_itemViewModels.First());

                // The install item view model is created on the captured context, and its command
                // is then executed back on the thread pool.
                await TaskContext.ToSyncContext(syncContext);
                var installItem = new SidebarFirmwareItemViewModel(_functionHost, this, downloadHelper, _systemInstances,
                    _dialogService, _rescanHandler, true);

                await TaskContext.ToThreadPool();
                installItem.ActivateCommand.Execute(null);
                return;
            }

            var workflow = new InstallWorkflow(_systemInstances, _systemInstances.UpdateManager, _systemInstances.FirmwareRepositoryManager, _dialogService,
                                                fwUpdateFunction, fwCheckFunction, _taskRunner)
            {
                Extensions = extensions,
                DefaultExtension = extensions[0]
            };

            // While this is set, the repository change caused by adding the file does not trigger
            // a separate re-initialization. The method re-initializes itself after the workflow
            // and then looks up the added item, and the finally block clears the flag on every
            // exit path.
            _eventHandlingSuppressed = true;
            try
            {
                try
                {
                    // A false result from the workflow ends the install silently, without any
                    // dialog.
                    var success = await workflow.ExecuteAsync();
                    if (!success)
                    {
                        return;
                    }

                    var (firmwarePath, addedModels) = workflow.Result;
                    // Only the first added model is selected. Having no model at all is reported
                    // as an install error with an empty message.
                    var model = addedModels?.FirstOrDefault();
                    if (model == null)
                    {
                        await _dialogService.ShowMessageDialogAsync(string.Empty,
                            Resources.Suite_DeviceServicesView_InstallError, DialogIcon.Warning);
                        return;
                    }

                    // refresh items
                    await InitializeAsync();
                    // Runs on the task runner so Items is read on its owning context. A
                    // single-device item holding the model is preferred, otherwise the multi item
                    // whose helpers include it. The model is compared with ==.
                    var found = await _taskRunner.Run(() =>
                    {
                        var item = Items.OfType<SidebarFirmwareItemViewModel>()
                            .FirstOrDefault(i => i.FirmwareDownloadHelper.FirmwareModel == model);
                        if (item != null)
                        {
                            item.ActivateCommand.Execute(null);
                            return true;
                        }

                        var multiItem = Items.OfType<SidebarFirmwareMultiItemViewModel>()
                            .FirstOrDefault(i => i.FirmwareDownloadHelpers.Any(downloadHelper => downloadHelper.FirmwareModel == model));
                        if (multiItem != null)
                        {
                            multiItem.ActivateCommand.Execute(null);
                            return true;
                        }

                        return false;
                    });

                    // The firmware was added but no list item shows it, for example because it was
                    // filtered out or not matched, so the user is told the file name instead.
                    if (!found)
                    {
                        await _dialogService.ShowMessageDialogAsync(
                            string.Format(Resources.Suite_DeviceServicesView_FirmwareRepository_AddedButNotFoundMessage,
                                Path.GetFileName(firmwarePath)),
                            Resources.Suite_DeviceServicesView_FirmwareRepository_AddedButNotFoundCaption,
                            DialogIcon.Information);
                    }
                }
                catch (Exception e)
                {
                    await _dialogService.ShowMessageDialogAsync(e.Message,
                        Resources.Suite_DeviceServicesView_InstallError, DialogIcon.Warning);
                }
            }
            finally
            {
                _eventHandlingSuppressed = false;
            }
        }

        /// <summary>
        /// Workflow subclass that plugs this view model's dialogs, task runner and device check
        /// function into the hooks of InstallFirmwareFromFileWorkflow. Its conclude hooks do
        /// nothing.
        /// </summary>
        private class InstallWorkflow : InstallFirmwareFromFileWorkflow
        {
            private readonly IDialogService _dialogService;
            private readonly IFirmwareUpdate2 _updateFirmwareFunction;
            private readonly SynchronizedTaskRunner _taskRunner;
            private readonly SystemInstancesBase _systemInstances;
            private readonly IFirmwareCheckFunction _firmwareCheckFunction;

            public InstallWorkflow(SystemInstancesBase systemInstances, IUpdateManager updateManager,
                IFirmwareRepositoryManager repoManager, IDialogService dialogService, IFirmwareUpdate2 updateFirmwareFunction,
                IFirmwareCheckFunction firmwareCheckFunction, SynchronizedTaskRunner taskRunner) :
                base(updateManager, repoManager)
            {
                _systemInstances = systemInstances;
                _dialogService = dialogService;
                _updateFirmwareFunction = updateFirmwareFunction;
                _firmwareCheckFunction = firmwareCheckFunction;
                _taskRunner = taskRunner;
            }

            protected override Task ConcludeSingleAsync(string fileName, AdapterFirmwareInfo addedInfo)
            {
                return Task.CompletedTask;
            }

            protected override Task ConcludeMultiAsync(string fileName, List<FirmwareModel> installedModels, List<AdapterFirmwareInfo> failedAddedExistingInfos)
            {
                return Task.CompletedTask;
            }

            /// <summary>
            /// Saves the current progress state first and restores it after the check, so the
            /// caller's progress display resumes unchanged. The Online check mode is preferred over
            /// Offline. Without a device check function, the update function performs the check
            /// instead.
            /// </summary>
            protected override async Task<bool> CheckFirmwareAsync(Stream fwStream, string fwName)
            {
                var (caption, message, progressPercent, isProgressVisible) = ProgressHandler.GetProgress();

                // The timer measures only the check-function branch; its duration is reported as
                // telemetry in seconds with milliseconds when Stop returns a value.
                var timerManager = _systemInstances.Get<ITimerManager>();
                timerManager.Start(TimerEnum.FirmwareCheck);

                if(_firmwareCheckFunction != null)
                {
                    // CanCheckFirmware(0) -> fw-file does not have to match the device type
                    // CanCheckFirmware(1) -> fw-file does have to match the device type
                    // Try to use CanCheckFirmware(1), but fallback to CanCheckFirmware(0)
                    // if there is no support for CanCheckFirmware(1)
                    IFirmwareCheckChannel firmwareCheckChannel = null;
                    // A default token, so the channel creation and the check started here cannot
                    // be cancelled from this method.
                    CancellationToken cancellationToken = default;

                    if (_firmwareCheckFunction.CanCheckFirmware(FirmwareCheckMode.Online))
                    {
                        firmwareCheckChannel = await _firmwareCheckFunction.CreateChannelAsync(FirmwareCheckMode.Online, false, cancellationToken).ApplyExceptionHandler();

                    }
                    else if (_firmwareCheckFunction.CanCheckFirmware(FirmwareCheckMode.Offline))
                    {
                        firmwareCheckChannel = await _firmwareCheckFunction.CreateChannelAsync(FirmwareCheckMode.Offline, false, cancellationToken).ApplyExceptionHandler();
                    }

                    // Short-circuits to false when no channel could be created, which also shows
                    // the check-failed warning below.
                    var res = firmwareCheckChannel != null && await firmwareCheckChannel.CheckFirmwareAsync(fwStream, fwName, cancellationToken);

                    var span = timerManager.Stop(TimerEnum.FirmwareCheck, true);
                    if (span.HasValue)
                    {
                        _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.FirmwareCompatibilityCheck, null, new Dictionary<string, double>()
                        {
                            { "DurationSeconds", timerManager.GetTotalSecondsWithMilliseconds(span.Value) }
                        });
                    }

                    if (!res)
                    {
                        await _dialogService.ShowMessageDialogAsync(string.Empty,
                            Resources.Suite_DeviceServicesView_FirmwareCheckFailed,
                            DialogIcon.Warning);
                    }

                    await ProgressHandler.UpdateProgressAsync(caption, message ?? string.Empty,
                        progressPercent, isProgressVisible);
                    return res;
                }
                else
                {
                    // Progress percentages from the update function are shown as a formatted
                    // "percent completed" message. Progress<int> posts each callback to the
                    // synchronization context captured when it is constructed.
                    var res = await _updateFirmwareFunction.CheckFirmwareAsync(fwStream, new Progress<int>(i =>
                        ProgressHandler.UpdateProgressAsync(Resources.Suite_DeviceServicesView_FirmwareCheck,
                                string.Format(Resources.Suite_DeviceServicesView_PercentCompleted, i), i)));
                    if (!res)
                    {
                        await _dialogService.ShowMessageDialogAsync(string.Empty,
                            Resources.Suite_DeviceServicesView_FirmwareCheckFailed,
                            DialogIcon.Warning);
                    }

                    await ProgressHandler.UpdateProgressAsync(caption, message ?? string.Empty,
                        progressPercent, isProgressVisible);
                    return res;
                }
            }

            /// <summary>
            /// Runs the base implementation through the task runner, so the repository addition
            /// happens on the scheduler captured by the view model.
            /// </summary>
            protected override Task<(FirmwareModel, FirmwareRepositoryActionResult)> AddFirmwareLocallyAsync(
                AdapterFirmwareInfo info, Stream stream, CancellationToken cancellationToken)
            {
                return _taskRunner.Run(() => base.AddFirmwareLocallyAsync(info, stream, cancellationToken),
                cancellationToken);
            }

            /// <summary>
            /// Shows the already-exists message without awaiting it and returns false at once.
            /// </summary>
            protected override Task<bool> OnAlreadyPresentAsync()
            {
                _dialogService.ShowMessageDialogAsync(ToolSuite.Core.Properties.Resources.SuiteCore_FwRepository_FirmwareAlreadyExists,
                    ToolSuite.Core.Properties.Resources.SuiteCore_FwRepository_FirmwareAlreadyExistsCaption, DialogIcon.Success);
                return Task.FromResult(false);
            }

            protected override Task<bool> OnNotAddableAsync()
            {
                return Task.FromResult(true);
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Undoes every subscription made in the constructor, then disposes the list items before
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            foreach (var itemViewModel in _itemViewModels)
            {
                itemViewModel.FirmwareHelperCollectionChanged -= ItemViewModelOnFirmwareHelperCollectionChanged;
            }
            Items.CollectionChanged -= Items_CollectionChanged;
            _systemInstances.SettingsManager.OnSettingChanged -= SettingsManager_OnSettingChanged;
            Items.DisposeMany();

            base.Dispose(disposing);
        }

        #endregion

        #region Code checking

        /// <summary>
        /// Same grouping as InitializeMultiAsync, but keyed on FirmwareModel.Hash instead of
        /// DocumentId. Documents listed separately for different device types can therefore still
        /// form one multi item. The caller has already reset ServerUnavailable, NoDocsAvailable and
        /// the list.
        /// </summary>
        private async Task InitializeMultiDeviceAsync(FirmwareDownloadHelper[][] firmwareHelpersArray,
            bool differentDevices)
        {
            // Intersection of the hash sets of all devices, built the same way as the document-id
            // intersection in InitializeMultiAsync.
            var matchingFirmwareIds = firmwareHelpersArray.Aggregate(
                firmwareHelpersArray[0].Select(f => f.FirmwareModel.Hash),
                (currentIds, nextHelper) => currentIds.Intersect(nextHelper.Select(f => f.FirmwareModel.Hash)));
            var fwDownloadHelpers = matchingFirmwareIds.ToDictionary(hash => hash, _ => new List<FirmwareDownloadHelper>());
            foreach (FirmwareDownloadHelper downloadHelper in firmwareHelpersArray.SelectMany(hs => hs).Where(h => fwDownloadHelpers.ContainsKey(h.FirmwareModel.Hash)))
            {
                fwDownloadHelpers[downloadHelper.FirmwareModel.Hash].Add(downloadHelper);
            }

            await AddItemsAsync(fhs => new SidebarFirmwareMultiItemViewModel(_functionHost, this, fhs, _systemInstances,
                _dialogService, _rescanHandler), fwDownloadHelpers.Values.ToList(), differentDevices);

            if (_itemViewModels.Any(vm => vm.ServerUnavailable))
            {
                ServerUnavailable = true;
            }

            if (Items.Count == 0)
            {
                if (!ServerUnavailable)
                {
                    NoDocsAvailable = true;
                }
            }
            else
            {
                NoDocsAvailable = false;
            }
            Log.Debug("Initialize(): void - Leaving method.");
        }

        /// <summary>
        /// Creates one list item per helper group, then replaces the compatibility checker. The
        /// callers clear the list first, so the new checker is given only the freshly added items.
        /// </summary>
        private async Task AddItemsAsync(Func<List<FirmwareDownloadHelper>, SidebarFirmwareItemViewModelBase> createItem, List<List<FirmwareDownloadHelper>> fwDownloadHelpersList, bool differentDevices)
        {
            foreach (List<FirmwareDownloadHelper> fwDownloadHelpers in fwDownloadHelpersList)
            {
                var item = createItem(fwDownloadHelpers);

                // when remote file then not checked
                item.Status = item.FirmwareDownloadHelper.IsRemoteOnly
                    ? FirmwareFileStatus.Remote
                    : FirmwareFileStatus.CompatibilityCheckPending;
                item.StatusToolTip = item.FirmwareDownloadHelper.IsRemoteOnly
                    ? null
                    : Resources.Suite_DeviceServicesView_CheckingVersionCompatibilityListItem;

                AddItem(item);
            }

            // create new compatibility checker
            var oldChecker = FirmwareChecker;
            // The old checker keeps running until the new one has created its channel, so there is
            // no gap without a running checker.
            FirmwareChecker = FirmwareChecker.Run(this, Items.OfType<SidebarFirmwareItemViewModelBase>(),_systemInstances);
            await FirmwareChecker.ChannelCreationTask;

            // we can cancel the old one now that the new one could open the channel
            if (oldChecker != null)
            {
                // Awaiting the cancelled check ensures it has stopped before returning.
                // Cancellation and any other failure from it are swallowed.
                oldChecker.Cancel();
                try
                {
                    await oldChecker.CheckTask;
                }
                catch (OperationCanceledException)
                {
                    // happens every time
                }
                catch (Exception)
                {
                    // in case that we fetched it befure cancellation, we just ignore if something went wrong here.
                }
            }
        }

        #endregion

        #region SDK Commands

        /// <summary>
        /// Makes this list the host's current content and moves focus to it after the base
        /// activation.
        /// </summary>
        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);
            _functionHost.SetContent(this, true);
            SetFocus();
        }


        #endregion

        #region IsActiveChanged

        /// <summary>
        /// Started without awaiting; exceptions are routed through ApplyExceptionHandler.
        /// </summary>
        protected override void IsActiveChanged()
        {
            // if the tab is active or to be activated, initialize the page
            IsActiveChangedAsync().ApplyExceptionHandler();
        }

        /// <summary>
        /// Re-initializes when the list becomes active and is either not yet initialized or its
        /// checker was cancelled. Because base.IsActiveChanged runs after the await, the base
        /// notification follows a completed initialization. If a search is already running,
        /// InitializeAsync returns immediately.
        /// </summary>
        private async Task IsActiveChangedAsync()
        {
            if (IsActive)
            {
                // refresh page when the tab is visible / active
                if (!Initialized || (FirmwareChecker != null && FirmwareChecker.CancellationRequested))
                {
                    // not yet initialized or compatibilityChecker was cancelled because the tab was inactive, restart
                    await InitializeAsync();
                }
            }
            base.IsActiveChanged();
        }

        #endregion

        #region SetEnabled

        /// <summary>
        /// Stores the flag and tells listeners of the additional commands that their enabled state
        /// changed.
        /// </summary>
        private void SetEnabled(bool enabled)
        {
            Enabled = enabled;
            AdditionalCommandEnabledChanged?.Invoke(this, new EnabledChangedEventArgs(enabled));
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(nameof(IsSearchingAndListEmpty));
        }

        #endregion


        #region FirmwareHandling

        /// <summary>
        /// Reacts to firmware helper changes on any device item unless an install is running. Add,
        /// Update and Clear rebuild the whole list.
        /// </summary>
        private void ItemViewModelOnFirmwareHelperCollectionChanged(object sender, FirmwareDownloadHelperChangedEventArgs e)
        {
            FirmwareDownloadHelper helper = e.FirmwareDownloadHelper;
            Log.Debug(() => $"OnFirmwareHelperCollectionChanged [{helper?.FirmwareModel.DocumentId}]: {helper?.Name ?? "null"}; Action = {e.Action}; _eventHandlingSuppressed = {_eventHandlingSuppressed}");
            if (_eventHandlingSuppressed)
            {
                return;
            }

            switch (e.Action)
            {
                case FirmwareDownloadHelperChangedAction.Add:
                case FirmwareDownloadHelperChangedAction.Update:
                case FirmwareDownloadHelperChangedAction.Clear:
                    InitializeAsync();
                    break;
                // Removes the single-device item holding the same helper instance and the multi
                // item that contains it. A whole multi item disappears when one device's helper is
                // removed.
                case FirmwareDownloadHelperChangedAction.Remove:
                    // Run on main thread to ensure that all elements were collected
                    _taskRunner.Run(() =>
                    {
                        var item = Items.OfType<SidebarFirmwareItemViewModel>().FirstOrDefault(f => f.FirmwareDownloadHelper == helper);
                        Items.Remove(item);
                        var multiItem = Items.OfType<SidebarFirmwareMultiItemViewModel>()
                            .FirstOrDefault(f => f.FirmwareDownloadHelpers.Any(downloadHelper => downloadHelper == helper));
                        Items.Remove(multiItem);
                    });
                    break;
            }
        }


        #endregion

        #region Sorting

        /// <summary>
        /// Orders list items by version and breaks ties by date. Every item must implement
        /// IVersionedItem, or the casts throw InvalidCastException.
        /// </summary>
        private class FirmwareItemComparer : IComparer<BaseListItemFunctionViewModel>, IComparer
        {
            /// <summary>
            /// The only instance used; the private constructor prevents others.
            /// </summary>
            public static readonly FirmwareItemComparer Inverted = new FirmwareItemComparer(true);

            private readonly bool _inverted;

            private FirmwareItemComparer(bool inverted = false)
            {
                _inverted = inverted;
            }

            public int Compare(BaseListItemFunctionViewModel x, BaseListItemFunctionViewModel y)
            {
                // Swapping the arguments reverses the whole order, including the date tie-break.
                if (_inverted)
                {
                    var swap = y;
                    y = x;
                    x = swap;
                }

                var result = VersionedItemComparer.Default.Compare((IVersionedItem)x, (IVersionedItem)y);
                if (result == 0)
                {
                    return DateItemComparer.Default.Compare((IVersionedItem)x, (IVersionedItem)y);
                }

                return result;
            }

            public int Compare(object x, object y)
            {
                return Compare(x as BaseListItemFunctionViewModel, y as BaseListItemFunctionViewModel);
            }
        }

        #endregion

    }
}
