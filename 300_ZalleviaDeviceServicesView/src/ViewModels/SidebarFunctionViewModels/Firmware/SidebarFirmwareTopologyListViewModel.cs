/*
 * Drives a sidebar panel that lists a device's firmware topology, meaning its root device type and
 * sub device types, each paired with the newest firmware the repository offers for it, and
 * transfers that firmware to the devices. The list is loaded the first time the panel becomes
 * active: the device's topology function scans its device types, and each type gets a repository
 * lookup. The transfer button runs a FirmwareTopologyUpdateWorkflow, which reports progress
 * through events. While it runs, the hero button is swapped for a cancel button and the device
 * tree is locked. Repository change events refresh the firmware of the matching item until the
 * view model is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.DeviceServices.Model;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    public class SidebarFirmwareTopologyListViewModel : ListFunctionViewModel
    {
        private static readonly Log Log = new Log("SidebarFirmwareListViewModel");

        /// <summary>
        /// Wraps a FirmwareModel so that VersionedItemComparer can order repository entries.
        /// VersionDate keeps only the calendar date, so two builds dated the same day but at
        /// different times get the same VersionDate.
        /// </summary>
        private class SortableFwModel : IVersionedItem
        {
            public SortableFwModel(FirmwareModel firmwareModel)
            {
                FirmwareModel = firmwareModel;
            }

            public FirmwareModel FirmwareModel { get; }

            public string Version => FirmwareModel.Version;

            public DateTime VersionDate => FirmwareModel.DateTime.Date;
        }

        private readonly IDialogService _dialogService;
        /// <summary>
        /// Captured at construction so that repository events raised on other threads can be moved
        /// back onto this context before they touch Items.
        /// </summary>
        private SynchronizationContext _uiContext;

        private bool _isSearching;
        private bool _noDocsAvailable;

        private readonly SystemInstancesBase _systemInstances;
        private readonly RescanDeviceHandler _rescanHandler;
        private readonly ListItemDeviceViewModel _itemViewModel;
        /// <summary>
        /// Runs the list loading on the scheduler taken from the constructing thread's context, so
        /// item changes happen on the UI thread.
        /// </summary>
        private readonly SynchronizedTaskRunner _taskRunner;
        private readonly IFirmwareRepositoryManager _firmwareRepositoryManager;

        private readonly CommandButtonSettings _updateFirmwareButton;
        private readonly CommandButtonSettings _cancelButton;

        /// <summary>
        /// Raised when the repository threw ServerUnavailableException or the device item reports
        /// an unavailable server. It suppresses the "no documents" state.
        /// </summary>
        private bool _serverUnavailable;
        private bool _isUpdating;
        /// <summary>
        /// Created anew for each transfer and disposed in that transfer's finally block. The cancel
        /// button only reaches it through a null-conditional call.
        /// </summary>
        private CancellationTokenSource _cts;
        private string _progressAction;
        private string _progressValue;

        public SidebarFirmwareTopologyListViewModel(IFunctionHost host, IFunctionViewModel previousFunctionViewModel, SystemInstancesBase systemInstances, IDialogService dialogService, RescanDeviceHandler rescanHandler, ListItemDeviceViewModel itemViewModel) : base(host, previousFunctionViewModel, Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_FirmwareTopologyUpdate, DeviceServiceAutomationIds.DeviceActionsFirmwareListId)
        {
            if (dialogService == null)
            {
                Log.Fatal(() => "DocumentListViewModel- Parameter missing: dialogService.");

                throw new ArgumentNullException(nameof(dialogService));
            }

            if (itemViewModel == null)
            {
                Log.Fatal(() => "DocumentListViewModel- Parameter missing: itemViewModel.");

                throw new ArgumentNullException(nameof(itemViewModel));
            }

            InitialSelection = true;
            // Both the captured context and TaskScheduler.FromCurrentSynchronizationContext need a
            // current synchronization context, so this instance must be constructed on the UI
            // thread. The scheduler call throws InvalidOperationException if there is none.
            _uiContext = SynchronizationContext.Current;
            _taskRunner = new SynchronizedTaskRunner(null, TaskScheduler.FromCurrentSynchronizationContext(), TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);
            _systemInstances = systemInstances;
            _firmwareRepositoryManager = _systemInstances.FirmwareRepositoryManager;
            _dialogService = dialogService;
            _rescanHandler = rescanHandler;
            _itemViewModel = itemViewModel;
            NoDocsAvailable = false;

            // Starts disabled and becomes enabled only when a search finishes with at least one
            // item; see NoDocsAvailable and IsSearching.
            _updateFirmwareButton = new CommandButtonSettings
            {
                Title = Resources.Suite_DeviceServicesView_TransferToDevices,
                IsEnabled = false,
                IsVisible = true,
                IsHeroStyle = true,
                ActivateCommand = new RelayCommand(o => TransferToDevicesAsync().ApplyExceptionHandler()),
                AutomationId = DeviceServiceAutomationIds.DeviceActionsFirmwareDownloadButtonId,
            };

            _cancelButton = new CommandButtonSettings
            {
                Title = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_Cancel,
                IsEnabled = true,
                IsVisible = true,
                IsHeroStyle = false,
                ActivateCommand = new RelayCommand(o =>
                {
                    _cancelButton.Title = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_Canceling;
                    _cancelButton.IsEnabled = false;
                    Task.Run(() => _cts?.Cancel());
                    _systemInstances.TelemetryManager?.TrackEvent(TelemetryNames.RightSidebarTransferToDevicesCancelButton);
                }),
                AutomationId = DeviceServiceAutomationIds.DeviceActionsFirmwareDownloadCancelId
            };

            CommandButtonSettings = _updateFirmwareButton;

            // Detached again in Dispose. Without that, the repository manager would keep this
            // instance alive.
            _firmwareRepositoryManager.FirmwareInfoUpdated += OnFirmwareInfoUpdated;
            Enabled = true;
        }

        public string ProgressAction
        {
            get => _progressAction;
            set => SetProperty(ref _progressAction, value);
        }

        public string ProgressValue
        {
            get => _progressValue;
            set => SetProperty(ref _progressValue, value);
        }

        /// <summary>
        /// Telemetry is recorded before the IsUpdating guard, so repeated clicks during a transfer
        /// are still tracked. The root item is fetched before the try block so that the finally
        /// block can unlock the same branch even when the workflow throws.
        /// </summary>
        private async Task TransferToDevicesAsync()
        {
            _systemInstances.TelemetryManager?.TrackEvent(TelemetryNames.RightSidebarTransferToDevicesButton);

            if (IsUpdating)
            {
                return;
            }

            _itemViewModel.IsExpanded = false;

            IsUpdating = true;
            IsBackNavigationEnabled = false;
            CommandButtonSettings = _cancelButton;
            _cts = new CancellationTokenSource();

            var scheduler = _systemInstances.DeviceServicesManager.DeviceJobSchedulerService?.GetDeviceJobScheduler(DeviceJobSchedulerId.Default);
            var root = _itemViewModel.GetRoot<ListItemDeviceViewModel>();
            // Locks the whole device tree, starting from its root, so the user cannot change the
            // selection or expand nodes while firmware is being written.
            root.ProcessBranch(item =>
            {
                item.IsEnabled = false;
                item.IsExpandEnabled = false;
            });

            FirmwareTopologyUpdateWorkflow wf = null;

            try
            {
                // Only items for which the repository returned firmware are passed on. For
                // example, with three device types where one had no match, the workflow receives
                // two (DeviceType, FirmwareModel) pairs.
                var fwModelSet = Items.Cast<SidebarFirmwareTopologyItemViewModel>().Where(i => i.FirmwareModel != null).Select(i => (i.DeviceType, i.FirmwareModel)).ToArray();

                wf = new FirmwareTopologyUpdateWorkflow(_systemInstances.ComponentManager, scheduler, _systemInstances.DeviceServicesManager,
                    _systemInstances.BusyService, _systemInstances.NotificationService, _rescanHandler, _systemInstances.ReportManager,
                    fwModelSet, _firmwareRepositoryManager, _itemViewModel.Device);

                wf.Progress += OnProgress;
                wf.StartRescan += OnStartRescan;
                _itemViewModel.ShowProgress = true;

                // ShowSuccess is set only if ExecuteAsync returns. Cancellation is swallowed
                // without a message, and any other exception is shown in an error dialog using the
                // exception's message and type name.
                bool result = await wf.ExecuteAsync(_cts.Token);

                _itemViewModel.ShowSuccess = result;
            }
            catch (OperationCanceledException) { }
            catch (Exception e)
            {
                await _dialogService.ShowMessageDialogAsync(e.Message, e.GetType().Name, DialogIcon.Error, DialogButtons.Ok);
            }
            finally
            {
                // The finally block restores everything that was changed above: it detaches the
                // workflow handlers, resets the cancel button's title, enabled state and
                // visibility, clears the progress texts, and shows the transfer button again.
                _cts.Dispose();

                if (wf != null)
                {
                    wf.Progress -= OnProgress;
                    wf.StartRescan -= OnStartRescan;
                }

                IsUpdating = false;
                IsBackNavigationEnabled = true;
                CommandButtonSettings = _updateFirmwareButton;
                _cancelButton.Title = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_Cancel;
                _cancelButton.IsEnabled = true;
                _cancelButton.IsVisible = true;
                _itemViewModel.ShowProgress = false;
                _itemViewModel.ActionText = ProgressAction = string.Empty;
                _itemViewModel.ProgressValue = ProgressValue = string.Empty;

                root.ProcessBranch(item =>
                {
                    item.IsEnabled = true;
                    // Restores expandability from each item's own IsExpandable instead of forcing
                    // true, so leaf items stay non-expandable.
                    item.IsExpandEnabled = item.IsExpandable;
                });
            }
        }

        /// <summary>
        /// Hides the cancel button once the workflow starts rescanning, so from that point the user
        /// can no longer cancel.
        /// </summary>
        private void OnStartRescan(object sender, EventArgs e)
        {
            _cancelButton.IsVisible = false;
        }

        /// <summary>
        /// Mirrors progress to both this panel and the device item. Only values from 0 to 100 are
        /// shown: 42 becomes "42%", while -1 or 150 clears the text.
        /// </summary>
        private void OnProgress(object sender, (string Action, int Progress) e)
        {
            _itemViewModel.ActionText = ProgressAction = e.Action;
            _itemViewModel.ProgressValue = ProgressValue = e.Progress >= 0 && e.Progress <= 100 ? $"{e.Progress}%" : string.Empty;
        }

        private void OnFirmwareInfoUpdated(object sender, FirmwareInfoChangedEventArgs e)
        {
            OnFirmwareInfoUpdatedAsync(e).ApplyExceptionHandler();
        }

        private async Task OnFirmwareInfoUpdatedAsync(FirmwareInfoChangedEventArgs e)
        {
            // Switches to the captured UI context before reading Items, because the event may
            // arrive on any thread.
            await TaskContext.ToSyncContext(_uiContext);
            var changedFirmwareModel = e.FirmwareInfo;
            // Only the first item whose part number appears among the changed firmware's supported
            // products is refreshed. Its firmware is fetched again instead of taken from the
            // event, so the item always shows the newest version available.
            var topologyItem = Items.Cast<SidebarFirmwareTopologyItemViewModel>().FirstOrDefault(i => changedFirmwareModel.SupportedProducts.Any(p => p.PartNumber == i.DeviceType.PartNumber));
            if (topologyItem != null)
            {
                topologyItem.FirmwareModel = await GetFirmwareModelAsync(topologyItem.DeviceType);
            }
        }

        public bool Enabled { get; private set; }

        public bool IsUpdating
        {
            get => _isUpdating;
            set => SetProperty(ref _isUpdating, value);
        }

        public bool NoDocsAvailable
        {
            get => _noDocsAvailable;
            set
            {
                // Re-evaluates the transfer button only when the value actually changes. The
                // button is enabled when no search is running and the list has items.
                if (SetProperty(ref _noDocsAvailable, value))
                {
                    _updateFirmwareButton.IsEnabled = !IsSearching && Items.Count > 0;
                }
            }
        }

        public bool IsSearching
        {
            get => _isSearching;
            set
            {
                if (SetProperty(ref _isSearching, value))
                {
                    _updateFirmwareButton.IsEnabled = !IsSearching && Items.Count > 0;
                }
            }
        }

        public bool ServerUnavailable
        {
            get => _serverUnavailable;
            set
            {
                if (value == _serverUnavailable) return;
                _serverUnavailable = value;
                OnPropertyChanged(nameof(ServerUnavailable));
            }
        }

        /// <summary>
        /// The IsSearching guard drops a second call while a load is still running. Clearing it in
        /// finally re-enables the transfer button as soon as there are items.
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

        private async Task InternalInitializeAsync()
        {
            Log.Debug("Initialize(): void - Entered method.");
            Log.Debug("Initialize(): void - Start getting documenttypes!");

            // Clears the items and both status flags first, so a reload never shows a stale list
            // or a stale server state.
            ClearItems();

            var itemViewModel = _itemViewModel;

            ServerUnavailable = false;
            NoDocsAvailable = false;

            try
            {
                await AddItemsAsync();
            }
            catch (ServerUnavailableException)
            {
                ServerUnavailable = true;
            }
            catch (Exception e)
            {
                await _dialogService.ShowMessageDialogAsync(e.Message, e.GetType().Name, DialogIcon.Error, DialogButtons.Ok);
                // On an unexpected error the method returns straight after the dialog, so the list
                // stays empty and NoDocsAvailable stays false.
                return;
            }

            if (itemViewModel.ServerUnavailable)
            {
                ServerUnavailable = true;
            }

            // An empty list is reported as "no documents" only when the server was reachable.
            // Otherwise the server-unavailable state alone is shown.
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

        private async Task AddItemsAsync()
        {
            var fwUpdateTopology = _itemViewModel.Device.FirmwareTopologyUpdateFunction;

            // With no topology function the list stays empty, and the caller then sets
            // NoDocsAvailable.
            if (fwUpdateTopology == null) return;

            await fwUpdateTopology.ScanDeviceTypesAsync(CancellationToken.None);

            // Items are collected locally and added only after every lookup has completed. If any
            // lookup throws, none of the items are added. The root device type always comes first
            // in the list.
            var items = new List<BaseListItemFunctionViewModel>();

            var rootDeviceType = fwUpdateTopology.RootDeviceType;
            if (rootDeviceType != null)
            {
                await AddItemAsync(new Model.DeviceType(rootDeviceType), items);
            }

            foreach (var subDeviceType in fwUpdateTopology.SubDeviceTypes.Safe())
            {
                await AddItemAsync(new Model.DeviceType(subDeviceType), items);
            }

            foreach (var item in items)
            {
                AddItem(item);
            }
        }

        private async Task AddItemAsync(Model.DeviceType deviceType, List<BaseListItemFunctionViewModel> items)
        {
            // Returns without adding anything, so a null device type leaves no empty row.
            if (deviceType == null)
                return;

            var firmwareModel = await GetFirmwareModelAsync(deviceType);
            items.Add(new SidebarFirmwareTopologyItemViewModel(_functionHost, this, deviceType, firmwareModel));
        }

        private async Task<FirmwareModel> GetFirmwareModelAsync(Model.DeviceType deviceType)
        {
            // Moves the repository query and the sorting off the UI thread. Callers continue
            // wherever the await resumes them.
            await TaskContext.ToThreadPool();
            var firmwareModels = (await _firmwareRepositoryManager.GetFirmwareInfosAsync(deviceType.PartNumber)).Select(f => new SortableFwModel(f));
            // Sorts the entries newest first with VersionedItemComparer and keeps the first one.
            // It returns null when the repository has no entry for the part number.
            return firmwareModels.OrderByDescending(i => i, VersionedItemComparer.Default).FirstOrDefault()?.FirmwareModel;
        }

        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);
            _functionHost.SetContent(this);
            SetFocus();
        }

        protected override void IsActiveChanged()
        {
            IsActiveChangedAsync().ApplyExceptionHandler();
        }

        private async Task IsActiveChangedAsync()
        {
            // Loads the list only on the first activation that finds it not yet initialized. The
            // base notification runs after the load has completed.
            if (IsActive && !Initialized)
            {
                await InitializeAsync();
            }

            base.IsActiveChanged();
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches the repository event before the base dispose, so a late firmware update
            // cannot reach a disposed instance.
            _firmwareRepositoryManager.FirmwareInfoUpdated -= OnFirmwareInfoUpdated;
            base.Dispose(disposing);
        }
    }
}
