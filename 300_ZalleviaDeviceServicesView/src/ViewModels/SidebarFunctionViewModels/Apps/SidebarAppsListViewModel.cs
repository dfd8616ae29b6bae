/*
 * Presents the apps that can be installed on one or more connected devices as a filtered, sorted
 * sidebar list, and installs apps from a local file. InitializeAsync rebuilds the list through the
 * task runner: one provider gives one item per app, while several providers give one item per
 * document id that every device offers. After a rebuild, installed-on-device flags are refreshed
 * and a compatibility check runs for pending items, with any earlier check cancelled. The filter
 * hides installed apps and, when the setting is on, incompatible ones. The toggle button, the
 * settings manager and the installed-apps provider keep the filter and the list in step through
 * events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.App.Adapter.Reader;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DialogService;
using Zallevia.Suite.Design;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.Theme.Icons;
using log4net.Core;
using DialogButtons = Zallevia.DialogService.DialogButtons;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps
{
    public class SidebarAppsListViewModel : ListFunctionViewModel, IHaveAdditionalCommand
    {
        private static readonly Log Log = new Log("SidebarAppsListViewModel");
        private readonly IDialogService _dialogService;
        private bool _isSearching;
        private bool _noDocsAvailable;
        /// <summary>
        /// Supplies the settings manager read by the filter and written by the toggle, and the
        /// managers passed to the install workflow.
        /// </summary>
        private readonly SystemInstancesBase _systemInstances;
        private readonly RescanDeviceHandler _rescanHandler;
        
        /// <summary>
        /// One provider per device; the constructor rejects null or empty input, so there is always
        /// at least one.
        /// </summary>
        private readonly IEnumerable<IAppDownloadHelperProvider> _itemViewModels;
        /// <summary>
        /// Created in the constructor with a scheduler from the constructor thread's
        /// synchronization context, so work passed to Run is scheduled on that context.
        /// </summary>
        private readonly SynchronizedTaskRunner _taskRunner;

        private readonly ToggleCommandButtonSettings _toggle;
        /// <summary>
        /// Set while a local file install runs, so helper collection events raised by that install
        /// do not start a second rebuild.
        /// </summary>
        private bool _eventHandlingSuppressed;

        /// <summary>
        /// Sorts list items by title with ordinal comparison, then by version for equal titles.
        /// </summary>
        private class AppsItemComparer : IComparer<BaseListItemFunctionViewModel>, IComparer
        {
            private readonly bool _inverted;
            private AppsItemComparer(bool inverted = false)
            {
                _inverted = inverted;
            }

            public int Compare(BaseListItemFunctionViewModel x, BaseListItemFunctionViewModel y)
            {
                // Swapping the arguments reverses both the title order and the version order.
                if (_inverted)
                {
                    var temp = y;
                    y = x;
                    x = temp;
                }

                var result = string.CompareOrdinal(x?.Title, y?.Title);
                if (result != 0)
                {
                    return result;
                }

                // The arguments are passed as y then x, which reverses the version order compared
                // with the order of the title comparison; items that are not IVersionedItem reach
                // the version comparer as null.
                return VersionedItemComparer.Default.Compare(y as IVersionedItem, x as IVersionedItem);

            }

            public int Compare(object x, object y)
            {
                return Compare(x as BaseListItemFunctionViewModel, y as BaseListItemFunctionViewModel);
            }

            /// <summary>
            /// The list sorts with this instance; it is built with the default argument, so it does
            /// not swap x and y.
            /// </summary>
            public static readonly AppsItemComparer Inverted = new AppsItemComparer();
        }

        public SidebarAppsListViewModel(IFunctionHost host, IFunctionViewModel previousFunctionViewModel, SystemInstancesBase systemInstances,  IDialogService dialogService, Guid documentTypeId, RescanDeviceHandler rescanHandler, IEnumerable<IAppDownloadHelperProvider> itemViewModels, IInstalledAppsProvider installedAppsProvider) : base(host, previousFunctionViewModel, Resources.Suite_DeviceServicesView_AvailableApps, DeviceServiceAutomationIds.DeviceActionsAppsId)
        {
            Log.Debug("SidebarAppsListViewModel - Entered constructor.");

            if (dialogService == null)
            {
                Log.Fatal(() => "SidebarAppsListViewModel - Parameter missing: dialogService.");
                throw new ArgumentNullException(nameof(dialogService));
            }

            if (itemViewModels == null || !itemViewModels.Any())
            {
                Log.Fatal(() => "SidebarAppsListViewModel - Parameter missing: itemViewModels.");
                throw new ArgumentNullException(nameof(itemViewModels));
            }

            // A Guid can't be null, so the empty Guid is treated as the missing value.
            if (documentTypeId == default)
            {
                Log.Fatal(() => "SidebarAppsListViewModel - Parameter missing: documentTypeId.");
                throw new ArgumentNullException(nameof(documentTypeId));
            }

            InitialSelection = true;
            // TaskScheduler.FromCurrentSynchronizationContext throws when the current thread has
            // no synchronization context, so the view model must be built on a thread that has
            // one.
            _taskRunner = new SynchronizedTaskRunner(null, TaskScheduler.FromCurrentSynchronizationContext(), TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);

            _systemInstances = systemInstances;
            _dialogService = dialogService;
            _rescanHandler = rescanHandler;
            _itemViewModels = itemViewModels;
            NoDocsAvailable = false;
            // The cached value starts equal to the setting, so a toggle call that repeats the
            // current setting returns without doing anything.
            _hideIncompatibleApps = _systemInstances.SettingsManager.HideIncompatibleApps;
            
            _installedAppsProvider = installedAppsProvider;
            if (_installedAppsProvider != null)
            {
                _installedAppsProvider.PropertyChanged += InstalledApps_CollectionChanged;
            }

            // CustomSort and Filter are set together here, so every item added later is sorted and
            // filtered by them.
            FilteredItems.CustomSort = AppsItemComparer.Inverted;
            FilteredItems.Filter = o => FilterIncompatibleApps((IFunctionViewModel)o);

            _systemInstances.SettingsManager.OnSettingChanged += SettingsManager_OnSettingChanged;

            CommandButtonSettings = new CommandButtonSettings
            {
                Title = Resources.Suite_DeviceServicesView_LocalFile,
                IsEnabled = true,
                IsHeroStyle = false,
                ActivateCommand = new RelayCommand(_ => InstallLocalFileAsync().ApplyExceptionHandler())
            };

            _toggle = new ToggleCommandButtonSettings(() => ToggleFilterIncompatibleApps(true), () => ToggleFilterIncompatibleApps(false), systemInstances.SettingsManager.HideIncompatibleApps)
            {
                IsEnabled = true,
                Title = ControlIcons.GetIcon("filter3"),
                IsVisible = true,
                ToolTip = Resources.Suite_DeviceServicesView_OnlyCompatibleApps
            };

            AdditionalCommands = new ObservableCollection<CommandButtonSettingsBase>
            {
                _toggle
            };

            SetEnabled(true);

            // The local file button is shown only if every device reports at least one installable
            // file extension; any exception from the check is swallowed and the visibility stays
            // as it was.
            Task.Run(() => CommandButtonSettings.IsVisible = _itemViewModels.Select(vm => vm.Device).All(device => device.InstallAppFunction.GetFileExtensions().Any()))
                .ApplyExceptionHandler(ex => { });

            foreach (var vm in _itemViewModels)
            {
                vm.AppHelperCollectionChanged += ItemViewModelOnAppsHelperCollectionChanged;
            }
            // The list-empty flag depends on the item count, so each change to Items has to raise
            // its change notification.
            Items.CollectionChanged += Items_CollectionChanged;
        }

        /// <summary>
        /// Each change to the provider's installed apps reruns the installed flags and the
        /// compatibility check on the task runner.
        /// </summary>
        private void InstalledApps_CollectionChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            if (eventArgs.PropertyName == nameof(IInstalledAppsProvider.InstalledApps))
            {
                _taskRunner.Run(RunAppCheckAsync);
            }
        }

        public event EventHandler<AdditionalCommandsChangedEventArgs> AdditionalCommandsChanged;
        public event EventHandler<EnabledChangedEventArgs> AdditionalCommandEnabledChanged;

        public IList<CommandButtonSettingsBase> AdditionalCommands { get; }

        public bool Enabled { get; private set; }

        internal AppChecker AppChecker { get; private set; }

        public bool NoDocsAvailable
        {
            get { return _noDocsAvailable; }
            set { SetProperty(ref _noDocsAvailable, value); }
        }

        public bool IsSearching
        {
            get { return _isSearching; }
            set
            {
                if (SetProperty(ref _isSearching, value))
                    OnPropertyChanged(nameof(IsSearchingAndListEmpty));
            }
        }

        /// <summary>
        /// Notified both when IsSearching changes and when Items changes, since it depends on both.
        /// </summary>
        public bool IsSearchingAndListEmpty
        {
            get { return IsSearching && Items.Count == 0; }
        }

        public bool ServerUnavailable
        {
            get { return _serverUnavailable; }
            set { SetProperty(ref _serverUnavailable, value); }
        }
        public bool IsAppChecking
        {
            get { return _isAppChecking; }
            internal set
            {
                SetProperty(ref _isAppChecking, value);
            }
        }

        /// <summary>
        /// A call made while a rebuild is still running returns at once without rebuilding, so the
        /// second request is dropped rather than queued.
        /// </summary>
        public async Task InitializeAsync(bool checkForInstalledAppsOnDevice)
        {
            if (IsSearching)
            {
                return;
            }

            IsSearching = true;
            try
            {
                await _taskRunner.Run(() => InternalInitializeAsync(checkForInstalledAppsOnDevice));
            }
            finally
            {
                IsSearching = false;
            }
        }

        /// <summary>
        /// The constructor rejects an empty provider list, so exactly one of the two branches runs.
        /// </summary>
        private async Task InternalInitializeAsync(bool checkForInstalledAppsOnDevice)
        { 
            if (_itemViewModels.Count() == 1)
            {
                await InitializeSingleAsync(checkForInstalledAppsOnDevice);
            }

            if (_itemViewModels.Count() > 1)
            {
                await InitializeMultiAsync();
            }
        }

        /// <summary>
        /// The provider's handler is detached while the list is rebuilt, so refreshing installed
        /// apps here does not start an app check on a half-built list; the finally block attaches
        /// it again even if the rebuild throws.
        /// </summary>
        private async Task InitializeSingleAsync(bool checkForInstalledAppsOnDevice)
        {
            if (_installedAppsProvider != null)
            {
                _installedAppsProvider.PropertyChanged -= InstalledApps_CollectionChanged;
            }

            try
            {
                ClearItems();

                if (_installedAppsProvider != null && checkForInstalledAppsOnDevice)
                {
                    await _installedAppsProvider.RefreshInstalledAppsAsync();
                }

                var itemViewModel = _itemViewModels.First();
                ServerUnavailable = false;
                NoDocsAvailable = false;
                var helpers = (await itemViewModel.GetAppDownloadHelpersAsync()).ToList();

                // Each helper is wrapped in a one-element list so the single and multi paths can
                // share AddItemsAsync; the factory below reads only element 0.
                var appDownloadHelpersList = helpers.Select(appHelper => new List<AppDownloadHelper> { appHelper }).ToList();

                await AddItemsAsync(appHelpers => new SidebarAppsItemViewModel(_functionHost, this, appHelpers[0], _systemInstances, _dialogService, _rescanHandler, _installedAppsProvider), appDownloadHelpersList);

                if (itemViewModel.ServerUnavailable)
                {
                    ServerUnavailable = true;
                }
                // An empty list counts as "no documents" only when the server was reachable, so
                // the two messages never show together.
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
            }
            finally
            {
                if (_installedAppsProvider != null)
                {
                    _installedAppsProvider.PropertyChanged += InstalledApps_CollectionChanged;
                }
            }
        }

        private async Task InitializeMultiAsync()
        {
            ServerUnavailable = false;
            NoDocsAvailable = false;

            ClearItems();

            var x = await Task.WhenAll(_itemViewModels.Select(vm => vm.GetAppDownloadHelpersAsync()));

            // Keeps only the document ids that every device offers. For example, device A with ids
            // {1,2,3} and device B with {2,3,4} give {2,3}; Intersect also drops duplicate ids.
            var ids = x.Aggregate(x[0].Select(f => f.AppModel.DocumentId), (currentIds, nextHelper) => currentIds.Intersect(nextHelper.Select(f => f.AppModel.DocumentId)));
            var appDownloadHelpers = ids.ToDictionary(guid => guid, guid => new List<AppDownloadHelper>());

            // Collects, for each shared id, the helpers from all devices, so with the example
            // above ids 2 and 3 each end up with one helper from A and one from B.
            foreach (var helper in x.SelectMany(hs => hs).Where(h => appDownloadHelpers.ContainsKey(h.AppModel.DocumentId)))
            {
                appDownloadHelpers[helper.AppModel.DocumentId].Add(helper);
            }

            await AddItemsAsync(appHelpers => new SidebarAppMultiItemViewModel(_functionHost, this, appHelpers, _systemInstances, _dialogService, _rescanHandler), appDownloadHelpers.Values.ToList());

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
        /// Each entry must hold at least one helper, since the first one is read; items are added
        /// with an initial status, then one compatibility check runs over the whole list.
        /// </summary>
        private async Task AddItemsAsync(Func<List<AppDownloadHelper>, SidebarAppsItemViewModelBase> createItem, List<List<AppDownloadHelper>> appDownloadHelpersList)
        {
            foreach (var appHelpers in appDownloadHelpersList)
            {
                var firstHelper = appHelpers[0];
                var appModel = firstHelper.AppModel;
                var itemVm = createItem(appHelpers);

                // Remote-only apps get no compatibility check; all others are marked pending and
                // show a tooltip saying that the check is running.
                itemVm.Status = itemVm.AppDownloadHelper.IsRemoteOnly ? AppFileStatus.Remote : AppFileStatus.CompatibilityCheckPending;
                itemVm.StatusToolTip = itemVm.AppDownloadHelper.IsRemoteOnly ? null : Resources.Suite_DeviceServicesView_CheckingVersionCompatibilityListItem;
                AddItem(itemVm);
            }

            await RunAppCheckAsync();
        }

        /// <summary>
        /// Installed flags are updated first so that installed items drop out of the set that still
        /// needs checking.
        /// </summary>
        private async Task RunAppCheckAsync()
        {
            UpdateInstalledFlags();

            var need = Items.OfType<SidebarAppsItemViewModelBase>().Where(i => !i.Status.HasFlag(AppFileStatus.InstalledOnDevice) && i.Status.HasFlag(AppFileStatus.CompatibilityCheckPending)).ToList();

            if (!need.Any())
            {
                return;
            }
            
            // The new checker is started and published before the old one is cancelled, so
            // AppChecker always refers to the latest check; any exception from the old one is
            // swallowed after it ends.
            var previousCheck = AppChecker;
            AppChecker = AppChecker.Run(this, need, _systemInstances, UIContext.FromCurrentThread());
            if (previousCheck != null)
            {
                try
                {
                    previousCheck.Cancel();
                    await previousCheck.CheckTask;
                }
                catch (OperationCanceledException) { }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// An item counts as installed only when both its Identifier and its Name match an
        /// installed app; the flag is set or cleared without touching the other status bits.
        /// </summary>
        private void UpdateInstalledFlags()
        {
            if (_installedAppsProvider == null)
            {
                return;
            }

            foreach (var item in Items.OfType<SidebarAppsItemViewModelBase>())
            {
                var appModel = item.AppDownloadHelper.AppModel;
                if (_installedAppsProvider.InstalledApps.Any(installed => installed.Identifier == appModel.Identifier && installed.Name == appModel.Name))
                {
                    item.Status |= AppFileStatus.InstalledOnDevice;
                }
                else
                {
                    item.Status &= ~AppFileStatus.InstalledOnDevice;
                }
            }
            // The filter hides installed items, so the view has to be refreshed after the flags
            // change.
            FilteredItems.Refresh();
        }

        /// <summary>
        /// Order matters here: the cached value is updated before the setting is written, so the
        /// OnSettingChanged callback that the write can raise comes back with an equal value and
        /// returns at the first check instead of looping.
        /// </summary>
        private void ToggleFilterIncompatibleApps(bool value)
        {
            if (_hideIncompatibleApps == value)
            {
                return;
            }
            _toggle.IsToggled = value;
            _hideIncompatibleApps = value;
            if (_systemInstances.SettingsManager.HideIncompatibleApps != _hideIncompatibleApps)
            {
                _systemInstances.SettingsManager.HideIncompatibleApps = _hideIncompatibleApps;
            }
            FilteredItems.Refresh();
        }

        /// <summary>
        /// Installed items are always hidden. Incompatible items are hidden only while the setting
        /// is on, and items that are not app items always pass.
        /// </summary>
        private bool FilterIncompatibleApps(IFunctionViewModel item)
        {
            var appItem = item as SidebarAppsItemViewModelBase;
            if (appItem != null && (appItem.Status & AppFileStatus.InstalledOnDevice) == AppFileStatus.InstalledOnDevice)
            {
                return false;
            }

            // Reads the setting directly rather than the cached field.
            if (!_systemInstances.SettingsManager.HideIncompatibleApps)
            {
                return true;
            }

            if (appItem != null && (appItem.Status & AppFileStatus.Incompatible) == AppFileStatus.Incompatible)
            {
                return false;
            }

            return true;
        }

        private void SettingsManager_OnSettingChanged(SettingChangedEventArgs eventArgs)
        {
            if (eventArgs.SettingName == "HideIncompatibleApps")
            {
                ToggleFilterIncompatibleApps(_systemInstances.SettingsManager.HideIncompatibleApps);
            }
        }

        /// <summary>
        /// In the constructor this runs before anyone can subscribe, so the event there only
        /// reaches handlers attached during construction, if any.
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

        /// <summary>
        /// Runs on the thread pool; the list lookup and activation afterwards go back through the
        /// task runner.
        /// </summary>
        private async Task InstallLocalFileAsync()
        {
            await TaskContext.ToThreadPool();
            var appInstall = _itemViewModels.First().Device.InstallAppFunction;

            // Offers only the extensions that every device accepts, each with a leading dot. For
            // example, {"apk","zip"} and {"zip"} give {".zip"}, and the first entry becomes the
            // default.
            var extensions = _itemViewModels.Select(vm => vm.Device).Aggregate(appInstall.GetFileExtensions(), (current, d) => current.Intersect(d.InstallAppFunction.GetFileExtensions()).ToArray()).Select(ext => "." + ext).ToArray();

            var wf = new InstallWorkflow(_systemInstances, _systemInstances.UpdateManager, _systemInstances.AppRepositoryManager, _dialogService, _taskRunner)
            {
                Extensions = extensions,
                DefaultExtension = extensions[0]
            };

            // Stays set until the finally block, so helper events raised while the app is added do
            // not rebuild the list; the rebuild is done here, explicitly, instead.
            _eventHandlingSuppressed = true;

            try
            {
                if (!await wf.ExecuteAsync(CancellationToken.None))
                {
                    return;
                }

                var (appFilename, models) = wf.Result;

                var model = models?.FirstOrDefault();

                if (model == null)
                {
                    await _dialogService.ShowMessageDialogAsync(string.Empty, Resources.Suite_DeviceServicesView_InstallError, DialogIcon.Error, DialogButtons.Ok);
                    return;
                }

                // Rebuilds with a fresh installed-apps query, so the new app's item and status
                // come from the device's current state.
                await InitializeAsync(checkForInstalledAppsOnDevice: true);

                // The new item is found by reference equality with the model that the workflow
                // returned, and its activate command is run; single-device items are searched
                // first, then multi-device items.
                if (!await _taskRunner.Run(() =>
                    {
                        var single = Items.OfType<SidebarAppsItemViewModel>().FirstOrDefault(i => ReferenceEquals(i.AppDownloadHelper.AppModel, model));
                        if (single != null)
                        {
                            single.ActivateCommand.Execute(null);
                            return true;
                        }

                        var multi = Items.OfType<SidebarAppMultiItemViewModel>().FirstOrDefault(i => i.AppDownloadHelpers.Any(downloadHelper => ReferenceEquals(downloadHelper.AppModel, model)));
                        if (multi != null)
                        {
                            multi.ActivateCommand.Execute(null);
                            return true;
                        }

                        return false;
                    }))
                {
                    await _dialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_DeviceServicesView_AppRepository_AddedButNotFoundMessage, Path.GetFileName(appFilename)), Resources.Suite_DeviceServicesView_AppRepository_AddedButNotFoundCaption, DialogIcon.Warning, DialogButtons.Ok);
                }
            }
            catch (Exception e)
            {
                // Any exception from the workflow, the rebuild or the lookup ends in an error
                // dialog with the exception message.
                await _dialogService.ShowMessageDialogAsync(e.Message, Resources.Suite_DeviceServicesView_InstallError, DialogIcon.Error, DialogButtons.Ok);
            }
            finally
            {
                _eventHandlingSuppressed = false;
                // The refresh raises the provider's change event, which reruns the app check now
                // that suppression is off.
                _installedAppsProvider?.RefreshInstalledAppsAsync()?.ApplyExceptionHandler();
            }
        }

        /// <summary>
        /// Adjusts the file install workflow for this list: the conclusion steps do nothing, adding
        /// to the repository goes through the list's task runner, and duplicates get an information
        /// dialog.
        /// </summary>
        private class InstallWorkflow : InstallAppFromFileWorkflow
        {
            private readonly IDialogService _dialogService;
            private readonly SynchronizedTaskRunner _taskRunner;
            private readonly SystemInstancesBase _systemInstances;

            public InstallWorkflow(SystemInstancesBase systemInstances, IUpdateManager updateManager, IAppRepositoryManager repoManager, IDialogService dialogService, SynchronizedTaskRunner taskRunner) : base(updateManager, repoManager)
            {
                _systemInstances = systemInstances;
                _dialogService = dialogService;
                _taskRunner = taskRunner;
            }

            protected override Task ConcludeSingleAsync(string fileName, AdapterAppInfo addedInfo)
            {
                return Task.CompletedTask;
            }

            protected override Task ConcludeMultiAsync(string fileName, List<AppModel> installedModels, List<AdapterAppInfo> failedAddedExistingInfos)
            {
                return Task.CompletedTask;
            }

            protected override Task<(AppModel, AppRepositoryActionResult)> AddAppLocallyAsync(AdapterAppInfo info, Stream stream, CancellationToken cancellationToken)
            {
                // Runs the base add through the shared task runner, with the caller's cancellation
                // token.
                return _taskRunner.Run(() => base.AddAppLocallyAsync(info, stream, cancellationToken), cancellationToken);
            }

            protected override Task<bool> OnAlreadyPresentAsync()
            {
                // The dialog's task is not awaited, so false is returned without waiting for the
                // dialog to close.
                _dialogService.ShowMessageDialogAsync(global::Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AppRepository_AppAlreadyExists, global::Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_AppRepository_AppAlreadyExistsCaption, DialogIcon.Information, DialogButtons.Ok);
                return Task.FromResult(false);
            }

            protected override Task<bool> OnNotAddableAsync()
            {
                return Task.FromResult(true);
            }
        }

        private bool _hideIncompatibleApps;

        /// <summary>
        /// Detaches every handler attached in the constructor except the settings handler, then
        /// disposes the items.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            foreach (var vm in _itemViewModels)
            {
                vm.AppHelperCollectionChanged -= ItemViewModelOnAppsHelperCollectionChanged;
            }

            Items.CollectionChanged -= Items_CollectionChanged;
            Items.DisposeMany();

            if (_installedAppsProvider != null)
            {
                _installedAppsProvider.PropertyChanged -= InstalledApps_CollectionChanged;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The suppression check comes before anything else, so events raised during a local
        /// install are ignored whatever their action.
        /// </summary>
        private void ItemViewModelOnAppsHelperCollectionChanged(object sender, AppDownloadHelperChangedEventArgs e)
        {
            var helper = e.AppDownloadHelper;

            if (_eventHandlingSuppressed)
            {
                return;
            }

            switch (e.Action)
            {
                case AppDownloadHelperChangedAction.Add:
                case AppDownloadHelperChangedAction.Update:
                case AppDownloadHelperChangedAction.Clear:
                    // Add, Update and Clear rebuild the whole list without querying the device;
                    // the returned task is not awaited.
                    InitializeAsync(false);
                    break;
                case AppDownloadHelperChangedAction.Remove:
                    // A removal deletes the single-device item holding that helper and any
                    // multi-device item that contains it, matched with ==, without rebuilding the
                    // list.
                    _taskRunner.Run(() =>
                    {
                        var single = Items.OfType<SidebarAppsItemViewModel>().FirstOrDefault(f => f.AppDownloadHelper == helper);
                        Items.Remove(single);
                        var multi = Items.OfType<SidebarAppMultiItemViewModel>().FirstOrDefault(f => f.AppDownloadHelpers.Any(downloadHelper => downloadHelper == helper));
                        Items.Remove(multi);
                    });
                    break;
            }
        }

        private bool _serverUnavailable;
        private bool _isAppChecking;
        private readonly IInstalledAppsProvider _installedAppsProvider;

        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);
            _functionHost.SetContent(this, true);
            SetFocus();
        }
        protected override void IsActiveChanged()
        {
            IsActiveChangedAsync().ApplyExceptionHandler();
        }

        /// <summary>
        /// Reinitializes on activation when the list was never initialized or its last
        /// compatibility check was cancelled, and only then passes the change to the base class.
        /// </summary>
        private async Task IsActiveChangedAsync()
        {
            if (IsActive && (!Initialized || (AppChecker != null && AppChecker.CancellationRequested)))
            {
                await InitializeAsync(checkForInstalledAppsOnDevice: true);
            }
            base.IsActiveChanged();
        }
    }
}
