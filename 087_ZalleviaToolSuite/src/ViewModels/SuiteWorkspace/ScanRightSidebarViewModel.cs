/*
 * Shows the scan panel of the workspace's right sidebar as a chain of function view models. It
 * starts from an initial view model, which is either a ScanlistViewModel when device scanning is
 * available or one built by a supplied factory. The scan, add, back and home commands act on
 * whatever view model is current. They cast it to IScanlistViewModel or
 * ISubDeviceScanListViewModel and do nothing when the cast fails. SetContentAsync is the one place
 * the view switches: it cancels a running scan on the outgoing view model, moves IsActive, clears
 * the filter for scan lists and re-raises the scan bindings. Changes on the device services
 * manager and on the current view model are relayed as PropertyChanged and CanExecuteChanged, and
 * Dispose removes both subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Collections;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Remoting;
using Zallevia.ToolSuite.Morphing;
using Zallevia.DialogService;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.DeviceServices;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Contract;
using Zallevia.ToolSuite.SDK.Contract.Command;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Managers.Settings;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public class ScanRightSidebarViewModel : FunctionHostBase, ISuiteWorkspaceRightSidebar, IScanFunctionHost
    {
        public string ToolTip { get; } = Resources.Suite_ScanSidebarTooltip;
        private SystemInstances _systemInstances;
        private string _deviceTypeFilter;
        private readonly IFunctionViewModel _initialFunctionViewModel;
        /// <summary>
        /// Backing field of SetFocus; the view binds to it to move keyboard focus into the panel.
        /// </summary>
        private bool _setInitialFocus;
        /// <summary>
        /// True except while a back or home navigation is switching content.
        /// </summary>
        private bool _goForward;
        /// <summary>
        /// Re-entry guard for AddSelectedDevicesToProject; reset in a finally block so an exception
        /// cannot leave it stuck.
        /// </summary>
        private bool _multiInvocationBlock;
        /// <summary>
        /// Source for the pending telemetry delay of the latest search text; null when nothing is
        /// pending.
        /// </summary>
        private CancellationTokenSource _searchUnchangedTokenSource;

        /// <summary>
        /// When scanning is unavailable, no initial view model is created, so GoToInitFunction has
        /// nothing to show.
        /// </summary>
        public ScanRightSidebarViewModel(SystemInstances systemInstances)
        {
            Init(systemInstances);
            IsScanAvailable = _systemInstances.DeviceServicesManager.IsDeviceScanAvailable;
            if (IsScanAvailable)
            {
                _initialFunctionViewModel = new ScanlistViewModel(_systemInstances, this);
                GoToInitFunction();
            }
        }

        /// <summary>
        /// This constructor never sets IsScanAvailable, so it stays false and LoadedCommand never
        /// re-navigates for this host.
        /// </summary>
        public ScanRightSidebarViewModel(SystemInstances systemInstances,
            Func<IScanFunctionHost, IFunctionViewModel> createInitialFunctionViewModel)
        {
            Init(systemInstances);
            _initialFunctionViewModel =
                createInitialFunctionViewModel.Invoke(this);
            GoToInitFunction();
        }

        private void Init(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            Name = Resources.Suite_ScanCaption;
            Icon = ControlIcons.GetIcon("search");
            GoForward = true;

            _setInitialFocus = false;
            // The async navigation is started without awaiting; its exceptions go to
            // ApplyExceptionHandler.
            NavigateToPreviousFunction = new RelayCommand(o =>
            {
                NavigateToPreviousFunctionActionAsync().ApplyExceptionHandler();
            });

            // Enabled unless the selected scan-list item is a DeviceItem whose ShowMessage is
            // true. If there is no scan list or no selection, item is null and null != true, so
            // the command stays enabled.
            AddDeviceToProject = new RelayCommand(AddSelectedDevicesToProject, o =>
            {
                var deviceVm = CurrentFunctionViewModel as ScanlistViewModel;
                var item = deviceVm?.SelectedItem as ScanlistViewModel.DeviceItem;
                return item?.ShowMessage != true;
            });
            NavigateToInitialFunction = new RelayCommand(NavigateToInitialFunctionAction);
            // Disabled while the job scheduler runs, a scan is in progress or scanning is locked;
            // RefreshScanBindings makes the command re-query these.
            ScanOnceCommand = new RelayCommand(ScanOnce,
                _ =>
                    !systemInstances.DeviceServicesManager.IsDeviceJobSchedulerActive && !IsScanning &&
                    !systemInstances.DeviceServicesManager.IsScanLocked);
            systemInstances.DeviceServicesManager.PropertyChanged += DeviceServicesManagerOnPropertyChanged;
            // On load, a scan list without results is shown again from the start, and the switch
            // is queued on the dispatcher rather than run inside the event.
            LoadedCommand = new RelayCommand(_ =>
            {
                if (IsScanAvailable && !IsScanResultAvailable)
                {
                    UIContext.Dispatcher.InvokeAsync(() => GoToInitFunction());
                }
            });
        }

        /// <summary>
        /// Any manager property change, whatever its name, refreshes the scan bindings, because
        /// CanExecute reads several manager flags.
        /// </summary>
        private void DeviceServicesManagerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RefreshScanBindings();
        }

        private void AddSelectedDevicesToProject(object obj)
        {
            if (_multiInvocationBlock)
                return;
            _multiInvocationBlock = true;
            try
            {
                if (!(CurrentFunctionViewModel is IScanlistViewModel currentFunctionViewModel))
                    return;
                currentFunctionViewModel.AddSelectedDevicesToProject();
            }
            finally
            {
                _multiInvocationBlock = false;
            }
        }

        public bool IsDeviceSelectedAndAvailable => (CurrentFunctionViewModel is IScanlistViewModel currentFunctionViewModel) && currentFunctionViewModel.IsDeviceSelected;

        public bool IsScanResultAvailable => (CurrentFunctionViewModel is IScanlistViewModel currentFunctionViewModel) && currentFunctionViewModel.HasScanResults;

        /// <summary>
        /// The setter stores the text, notifies, applies it to the list, and then restarts the
        /// telemetry delay, so every keystroke filters at once but is logged only later.
        /// </summary>
        public string FilterText
        {
            get => _deviceTypeFilter;
            set
            {
                _deviceTypeFilter = value;
                OnPropertyChanged("FilterText");
                FilterScanList();
                TrackSearchEventAsync().ApplyExceptionHandler();
            }
        }

        private void FilterScanList()
        {
            (CurrentFunctionViewModel as IScanlistViewModel)?.SetFilterText(FilterText);
        }

        /// <summary>
        /// Debounces search telemetry. Each call cancels the previous delay, so only text left
        /// unchanged for 3000 ms is logged. For example, typing "ab" and then "abc" within three
        /// seconds logs only "abc". Blank text still cancels a pending delay but logs nothing.
        /// </summary>
        private async Task TrackSearchEventAsync()
        {
            _searchUnchangedTokenSource?.Cancel();
            _searchUnchangedTokenSource = null;

            var filterText = FilterText;
            if (string.IsNullOrWhiteSpace(filterText))
                return;

            var searchCts = new CancellationTokenSource();
            _searchUnchangedTokenSource = searchCts;
            
            try
            {
                await Task.Delay(3000, searchCts.Token);
                _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarScanSearch, new Dictionary<string, string>
                {
                    {TelemetryNames.SearchPhrase, filterText}
                });
            }
            finally
            {
                searchCts.Dispose();
                // The field is cleared only if it still holds this call's source; a newer call may
                // already have replaced it, and clearing that one would stop the next change from
                // cancelling it.
                if (searchCts == _searchUnchangedTokenSource)
                {
                    _searchUnchangedTokenSource = null;
                }
            }
        }

        public ICommand AddDeviceToProject { get; private set; }
        public ICommand LoadedCommand { get; private set; }

        private void ScanOnce(object o)
        {
            ScanOnceAsync().ApplyExceptionHandler();
        }

        public Task ScanOnceAsync(int delay = 0)
        {
            if (!(CurrentFunctionViewModel is IScanlistViewModel currentFunctionViewModel))
                return Task.CompletedTask;
            return currentFunctionViewModel.ScanAsync();
        }

        public Task SubDeviceScanOnceAsync(SuiteComponent component)
        {
            if (!(CurrentFunctionViewModel is ISubDeviceScanListViewModel currentFunctionViewModel))
                return Task.CompletedTask;
            return currentFunctionViewModel.ScanAsync(component);
        }

        /// <summary>
        /// Falls back one level to the previous view model, so a reboot scan still reaches the scan
        /// list when a view opened from it is current; deeper chains are not searched.
        /// </summary>
        public async Task ScanForDeviceAfterReboot(ScanlistViewModel.DeviceItem device, int scanLengthSec = 0)
        {
            var vm = CurrentFunctionViewModel as IScanlistViewModel ??
                     CurrentFunctionViewModel.PreviousFunctionViewModel as IScanlistViewModel;
            if (vm == null)
            {
                return;
            }

            await vm.ScanAsyncAfterReboot(device, scanLengthSec);
        }

        public string Name { get; private set; }
        public object Icon { get; private set; }
        public string AutomationId => HomeAutomationIds.ScanSidebarTabheaderId;

        /// <summary>
        /// Raises the focus flag first, then starts a scan without awaiting it.
        /// </summary>
        public void Refresh()
        {
            SetInitialFocus();
            ScanOnceAsync().ApplyExceptionHandler();
        }

        public void SetInitialFocus()
        {
            SetFocus = true;
        }
        
        public void Reset()
        {
            //no need to do anything
        }
        
        /// <summary>
        /// PropertyChanged is raised even when the value does not change, so setting true again
        /// re-triggers the focus binding.
        /// </summary>
        public bool SetFocus
        {
            get => _setInitialFocus;
            set
            {
                _setInitialFocus = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// False whenever the current view model is not a scan list.
        /// </summary>
        public bool IsScanning => (CurrentFunctionViewModel as IScanlistViewModel)?.IsScanning == true;

        public bool ShowRescan => (CurrentFunctionViewModel as IScanlistViewModel)?.CanScan == true;

        public RelayCommand ScanOnceCommand { get; private set; }

        public bool IsScanAvailable { get; }

        /// <summary>
        /// Only title and selection properties are raised here; the scan properties are raised by
        /// SetContentAsync through RefreshScanBindings once the new content is in place.
        /// </summary>
        protected override void OnCurrentFunctionViewModelChanged(IFunctionViewModel oldVm, IFunctionViewModel newVm)
        {
            OnPropertyChanged("CurrentFunctionViewModelTitle");
            OnPropertyChanged("PreviousFunctionTitle");
            OnPropertyChanged("IsDeviceSelectedAndAvailable");
        }

        public ICommand NavigateToPreviousFunction { get; private set; }
        public ICommand NavigateToInitialFunction { get; private set; }

        /// <summary>
        /// Resets the initial view model before showing it, so returning home shows its starting
        /// state; GoForward is false during the switch to mark it as a backward move.
        /// </summary>
        private void NavigateToInitialFunctionAction(object o)
        {
            GoForward = false;
            _initialFunctionViewModel.Reset();
            SetContent(_initialFunctionViewModel);
            GoForward = true;
        }

        public string CurrentFunctionViewModelTitle => CurrentFunctionViewModel?.Title;

        /// <summary>
        /// Awaits the switch, so GoForward stays false until the previous view model is shown; with
        /// no previous view model, only the flag toggles.
        /// </summary>
        private async Task NavigateToPreviousFunctionActionAsync()
        {
            GoForward = false;
            if (CurrentFunctionViewModel?.PreviousFunctionViewModel != null)
            {
                await SetContentAsync(CurrentFunctionViewModel.PreviousFunctionViewModel);
            }

            GoForward = true;
        }
        /// <summary>
        /// For a previous title "Devices" this yields "&lt; Devices"; empty when there is no
        /// previous view model.
        /// </summary>
        public string PreviousFunctionTitle => CurrentFunctionViewModel?.PreviousFunctionViewModel != null ? $"< {CurrentFunctionViewModel.PreviousFunctionViewModel.Title}" : string.Empty;

        /// <summary>
        /// Starts SetContentAsync without awaiting it, so the caller continues before the switch
        /// has finished.
        /// </summary>
        public void SetContent(IFunctionViewModel newContent, bool focus = true)
        {
             SetContentAsync(newContent, focus);
        }

        /// <summary>
        /// Switching to the same instance is a no-op. The content is assigned before FilterText is
        /// cleared, so FilterScanList applies the empty filter to the new list, not the old one.
        /// Clearing the filter also cancels any pending search telemetry.
        /// </summary>
        protected override async Task SetContentAsync(IFunctionViewModel newContent, bool focus = true)
        {
            if (CurrentFunctionViewModel != null && CurrentFunctionViewModel.Equals(newContent))
            {
                return;
            }

            CommandButtonSettings = newContent?.CommandButtonSettings;

            // Continues on the UI dispatcher at render priority, because everything after this
            // touches bound properties.
            await UIContext.SwitchToAsync(DispatcherPriority.Render);

            (CurrentFunctionViewModel as IScanlistViewModel)?.CancelScan();

            if (CurrentFunctionViewModel != null)
                CurrentFunctionViewModel.IsActive = false;
            if (newContent != null)
                newContent.IsActive = true;

            CurrentFunctionViewModel = newContent;
            if (CurrentFunctionViewModel is IScanlistViewModel)
            {
                FilterText = string.Empty;
            }

            RefreshScanBindings();

            if(focus)
                CurrentFunctionViewModel?.SetFocus();
        }
        
        /// <summary>
        /// Raises IsScanning and ShowRescan and re-queries ScanOnceCommand, the three bindings that
        /// depend on scan state.
        /// </summary>
        private void RefreshScanBindings()
        {
            OnPropertyChanged("IsScanning");
            OnPropertyChanged("ShowRescan");
            ScanOnceCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Relays Title, IsScanning and IsDeviceSelected under this host's own property names;
        /// every change still reaches the base handler.
        /// </summary>
        protected override void CurrentFunctionViewModelPropertyChanged(object sender,
            PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "Title")
            {
                OnPropertyChanged(nameof(CurrentFunctionViewModelTitle));
            }
            if (propertyChangedEventArgs.PropertyName == "IsScanning")
            {
                RefreshScanBindings();
            }            
            if (propertyChangedEventArgs.PropertyName == "IsDeviceSelected")
            {
                OnPropertyChanged("IsDeviceSelectedAndAvailable");
            }
            base.CurrentFunctionViewModelPropertyChanged(sender, propertyChangedEventArgs);
        }

        public void GoToInitFunction()
        {
            if (_initialFunctionViewModel != null)
            {
                SetContent(_initialFunctionViewModel);
            }
        }
        
        public bool GoForward
        {
            get => _goForward;
            set => SetProperty(ref _goForward, value);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes the handler from the current view model and from the device services manager,
        /// and disposes the initial view model, which this host created or received from the
        /// factory.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (CurrentFunctionViewModel != null)
            {
                CurrentFunctionViewModel.PropertyChanged -= CurrentFunctionViewModelPropertyChanged;
            }

            _systemInstances.DeviceServicesManager.PropertyChanged -= DeviceServicesManagerOnPropertyChanged;
            _initialFunctionViewModel?.Dispose();
        }
    }
}
