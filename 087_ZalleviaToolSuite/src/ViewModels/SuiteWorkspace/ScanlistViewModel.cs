/*
 * Scans the network for IP devices and keeps the results as DeviceItem rows in the inherited
 * Devices list, with filtering, selection, drag-out and adding to the project. Scan callbacks may
 * arrive on any thread, so both found-handlers re-post themselves to the dispatcher captured at
 * construction and only touch Devices or the temporary list there. ScanAsync fills Devices
 * directly, merging replies by MAC. ScanAsyncAfterReboot repeats scans into a side list until the
 * rebooted device answers or the time limit passes, and only then swaps that list into Devices.
 * DeviceItem wraps one device and builds its context menu, identify toggle and sub-views that the
 * parent shows through the scan function host.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.ComponentData.Contract;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View;
using Zallevia.DialogService;
using Zallevia.Shortcuts.Contract;
using Zallevia.Suite.Design.ContextMenu;
using Zallevia.SuiteUI.Contract.Support;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data.Repositories.Workspace;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.SDK.Async;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Clipboard;
using Zallevia.ToolSuite.SDK.Services;
using GongSolutions.Wpf.DragDrop;
using ToggleCommand = Zallevia.SuiteFundamentals.Logic.ContextMenu.ToggleCommand;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public class ScanlistViewModel : ScanlistViewModelBase<IPDevice>
    {
        private static readonly Log Logger = new Log(typeof(ScanlistViewModel));
        /// <summary>
        /// Per-pass results of ScanAsyncAfterReboot; cleared before each pass and copied into
        /// Devices only once the searched device has been seen, so the visible list is never shown
        /// half-filled.
        /// </summary>
        private List<DeviceItem> _temporaryDeviceItems = new List<DeviceItem>();
        /// <summary>
        /// Holds the view model from the most recent DoCoDeSysScan call; each call replaces it.
        /// </summary>
        private CoDeSysScanlistViewModel _coDeSysScanlistViewModel;
        /// <summary>
        /// Captured on the constructing thread, so the view model must be created on the UI thread
        /// for the handlers' CheckAccess and re-posting to land on the thread that owns Devices.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        /// <summary>
        /// Set by ScanAsyncAfterReboot before its scans start; TemporaryDeviceFoundHandler
        /// dereferences it and would fail if it were still null.
        /// </summary>
        private DeviceItem _itemToSearch;
        /// <summary>
        /// Written by TemporaryDeviceFoundHandler on the dispatcher thread and read by the polling
        /// loop after each pass to end the wait early.
        /// </summary>
        private bool _temporaryDeviceFound;

        public ScanlistViewModel(SystemInstances systemInstances, IScanFunctionHost functionHost)
            : base(systemInstances, null, functionHost)
        {
            Title = Properties.Resources.Suite_ScanlistTitle;
        }

        public override async Task ScanAsync()
        {
            // Re-entrancy guard: a call made while a scan runs returns at once and does not wait
            // for the running scan.
            if (IsScanning)
                return;

            IsScanning = true;

            // The list is emptied before scanning, so a scan that throws leaves it empty. The
            // catch logs every failure and the finally still clears IsScanning.
            Devices.Clear();

            try
            {
                await SystemInstances.DeviceServicesManager.ScanListAsync(DeviceFoundHandler, true, false);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            finally
            {
                IsScanning = false;
            }
        }

        private void DeviceFoundHandler(Device deviceWrapper)
        {
            // Called off the UI thread, the handler re-queues itself at Background priority and
            // returns, so the list work below only ever runs on the dispatcher thread.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.InvokeAsync(() => DeviceFoundHandler(deviceWrapper), DispatcherPriority.Background);
                return;
            }
            // A null callback is ignored rather than treated as an error.
            if (deviceWrapper == null)
            {
                return;
            }

            // Any non-IP device makes this throw on the dispatcher thread, outside ScanAsync's
            // catch.
            var ipDevice = deviceWrapper as IPDevice ?? throw new Exception("IPDevice is expected from scan");
            var item = new DeviceItem(ipDevice, FunctionHost, this, SystemInstances);
            // Replies are merged by MAC: a device already listed at index 2 is replaced at index
            // 2, keeping its position, and only an unseen MAC is appended at the end.
            for (var i = 0; i < Devices.Count; i++)
            {
                if (Devices[i].Device.MAC == ipDevice.MAC)
                {
                    Devices[i] = item;
                    return;
                }
            }
            Devices.Add(item);
        }

        /// <summary>
        /// Waits for a rebooting device to reappear. It first marks the item with ShowMessage,
        /// which also empties its context menu, pauses two seconds and waits for the scheduler
        /// before polling.
        /// </summary>
        public override async Task ScanAsyncAfterReboot(DeviceItem device, int scanLengthSec)
        {
            device.ShowMessage = true;
            await Task.Delay(2000);
            await SystemInstances.DeviceServicesManager.WaitForSchedulerAsync();
            _temporaryDeviceItems = new List<DeviceItem>();
            _itemToSearch = device;
            _temporaryDeviceFound = false;
            var watch = Stopwatch.StartNew();
            var elapsed = false;
            try
            {
                while (!elapsed)
                {
                    // Each pass starts from an empty side list, so only devices answering in the
                    // latest pass are copied into Devices.
                    _temporaryDeviceItems.Clear();
                    await SystemInstances.DeviceServicesManager.ScanListAsync(TemporaryDeviceFoundHandler, true, false);
                    // Let handlers already queued at background priority run before the check.
                    await _uiContext.Dispatcher.InvokeAsync(() => { }, DispatcherPriority.Background);
                    // Whole seconds, truncated, and the test is strictly greater: with
                    // scanLengthSec 30 the loop ends only after a pass finishing at 31000 ms or
                    // later, unless the device was found first.
                    var timeElapsed = watch.ElapsedMilliseconds / 1000;
                    if (scanLengthSec < timeElapsed || _temporaryDeviceFound)
                    {
                        elapsed = true;
                    }
                }

                // On timeout Devices is left exactly as it was before the call.
                if (!_temporaryDeviceFound)
                {
                    return;
                }

                Devices.Clear();
                foreach (var item in _temporaryDeviceItems)
                {
                    Devices.Add(item);
                }
            }
            catch (TaskCanceledException)
            {
                return;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                watch.Stop();
                device.ShowMessage = false;
            }
        }

        /// <summary>
        /// Same thread re-posting and MAC merging as DeviceFoundHandler, but into the side list,
        /// and it also checks whether the reply is the device being waited for.
        /// </summary>
        private void TemporaryDeviceFoundHandler(Device deviceWrapper)
        {
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.InvokeAsync(() => TemporaryDeviceFoundHandler(deviceWrapper), DispatcherPriority.Background);
                return;
            }
            if (deviceWrapper == null)
            {
                return;
            }

            var ipDevice = deviceWrapper as IPDevice ?? throw new Exception("IPDevice is expected from scan");
            var item = new DeviceItem(ipDevice, FunctionHost, this, SystemInstances);
            var addItem = true;
            // Unlike DeviceFoundHandler this loop does not stop at the first hit: every entry with
            // the same MAC is replaced.
            for (var i = 0; i < _temporaryDeviceItems.Count; i++)
            {
                if (_temporaryDeviceItems[i].Device.MAC == ipDevice.MAC)
                {
                    _temporaryDeviceItems[i] = item;
                    addItem = false;
                }
            }
            if (addItem)
            {
                _temporaryDeviceItems.Add(item);
            }

            // If the searched device replied during the time window, we want to stop the scan and then change
            // the list, so the user doesn't have to scroll down to find the rebooted device.
            // The MAC and the protocols decide if this is really the rebooted device coming back online.
            if (_itemToSearch.Device.MAC == item.Device.MAC && _itemToSearch.Device.EqualProtocols(item.Device.Protocols))
            {
                _temporaryDeviceFound = true;
            }
        }

        /// <summary>
        /// Whenever the filtered view changes and still has rows but none is selected, the first
        /// row in view order becomes SelectedItem; an existing selection is kept.
        /// </summary>
        protected override void OnViewCollectionChanged(object o,
            NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (FilteredDevicesCount > 0)
            {
                if (FilteredDevices.OfType<DeviceItemBase>().All(item => !item.IsSelected))
                {
                    SelectedItem = FilteredDevices.GetItemAt(0) as DeviceItemBase;
                }
            }
        }

        /// <summary>
        /// Only the single SelectedItem is sent, as a mediator message carrying the device, false
        /// and a null Point; with nothing selected nothing happens.
        /// </summary>
        public override void AddSelectedDevicesToProject()
        {
            if (SelectedItem != null)
            {
                SystemInstances.Mediator.NotifyColleagues("AddIDeviceToComponents",
                    ((Device)SelectedItem.Device, false, null as Point?));
            }
        }

        /// <summary>
        /// SelectedItem must be non-null here: its device type is read for the telemetry entry
        /// before AddSelectedDevicesToProject runs its own null check.
        /// </summary>
        internal void TrackEventAndAddSelectedDevicesToProject()
        {
            SystemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarTabScanAddDevice, new Dictionary<string, string>
            {
                { "InsertionType", "DoubleClick" },
                { "AddedDeviceType", SelectedItem.Device.Type }
            });
            AddSelectedDevicesToProject();
        }

        /// <summary>
        /// Only DeviceItem rows can pass. The lowercased device type or name must contain
        /// CurrentfilterText as it stands, so any upper-case letters in the filter text never
        /// match.
        /// </summary>
        protected override bool Filter(object o)
        {
            if (o is DeviceItem device)
            {
                if (device.Device.DeviceType.ToLower().Contains(CurrentfilterText) ||
                    device.Device.Name.ToLower().Contains(CurrentfilterText))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Creates the sub-scan view model first, then shows an error dialog and returns if the
        /// generic scan component is missing; otherwise it starts that scan without awaiting it and
        /// shows the view at once.
        /// </summary>
        public void DoCoDeSysScan(IPDevice host, int rootDeviceType)
        {
            _coDeSysScanlistViewModel = new CoDeSysScanlistViewModel(SystemInstances, this, FunctionHost, true);

            if (SystemInstances.CodesysScanManager.GenericCodesys == null)
            {
                SystemInstances.DialogService.ShowMessageDialogAsync(
                    Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_NoScanCodesysNotInstalled,
                    Properties.Resources.Suite_Error, DialogIcon.Error, DialogButtons.Ok);
                return;
            }
            _coDeSysScanlistViewModel.ScanAsync(host);
            FunctionHost.SetContent(_coDeSysScanlistViewModel, true);
        }

        /// <summary>
        /// Starts the scan through the given device without awaiting it and shows its view
        /// immediately, so results arrive while the view is displayed.
        /// </summary>
        public void DoApScan(IPDevice host)
        {
            var apScan = new ApScanListViewModel(SystemInstances, this, FunctionHost);
            apScan.ScanAsync(host);
            FunctionHost.SetContent(apScan, true);
        }

        public override void StartDrag(IDragInfo dragInfo)
        {
            // The drag payload is the underlying IPDevice rather than the DeviceItem row, so drop
            // targets receive the device itself.
            dragInfo.Data = ((DeviceItem)dragInfo.SourceItem).Device;
            new CustomDragHandler().StartDrag(dragInfo);
        }

        public override bool CanStartDrag(IDragInfo dragInfo)
        {
            // Every row can be dragged; there is no per-item condition.
            return true;
        }

        /// <summary>
        /// One scan result row. It mirrors the device's identify capability into IsIdentifyEnabled
        /// and IsIdentifying, and offers commands that open sub-views through the scan function
        /// host or act on the device directly.
        /// </summary>
        public class DeviceItem : DeviceItemBase
        {
            private bool _isIdentifying;
            private bool _showMessage;
            private string _alternativeMessage;
            private readonly SystemInstances _systemInstances;
            /// <summary>
            /// Recomputed from the identify function's CanExecute each time that function raises
            /// CanExecuteChanged.
            /// </summary>
            private bool _isIdentifyEnabled;

            public DeviceItem(IPDevice device, IScanFunctionHost scanFunctionHost, ScanlistViewModel parent,
                SystemInstances systemInstances)
                : base(device, scanFunctionHost, parent, systemInstances)
            {
                // The event handler is removed again in Dispose, since the device's event holds a
                // reference to this item.
                if (device.DeviceIdentifyFunction != null)
                {
                    device.DeviceIdentifyFunction.CanExecuteChanged += DeviceIdentifyFunctionOnCanExecuteChanged;
                }
                OnCanExecuteChanged();
                _systemInstances = systemInstances;
                // Starts from the device's current identify state without calling the setter, so
                // no say-hello request is sent during construction.
                _isIdentifying = device.IsIdentifyRunning;
                _alternativeMessage = Core.Properties.Resources.SuiteCore_WaitingForChangesToBeApplied;
                OpenDeviceNameCommand = new RelayCommand(OpenDeviceNameAction);
                OpenNetworkSettingCommand = new RelayCommand(OpenNetworkSettingAction);
                // Checking the toggle runs the on-action and unchecking runs the off-action;
                // neither is awaited.
                IdentifyCommand = new ToggleCommand(o =>
                {
                    IdentifyCheckedActionAsync();
                }, o =>
                {
                    IdentifyUncheckedActionAsync().ApplyExceptionHandler();
                });
                
                EtherCatScanCommand = new RelayCommand(EtherCatScanAction);
                CopyIpAddressCommand = new RelayCommand(CopyIpAddressAction);
                ApScanCommand = new RelayCommand(ApScanAction);
                ShowWebpageCommand = new RelayCommand(ShowWebPage);
                // The MAC doubles as the row's automation id.
                AutomationId = Device.MAC;
            }

            /// <summary>
            /// While the reboot wait shows its message the row offers an empty menu, so no device
            /// action can be started then.
            /// </summary>
            public override IList<Suite.Design.ContextMenu.ContextMenuItemBaseViewModel> ContextMenuItems => ShowMessage ? new List<Suite.Design.ContextMenu.ContextMenuItemBaseViewModel>() : base.ContextMenuItems;

            private async Task IdentifyCheckedActionAsync()
            {
                // A null identify function makes this comparison false, so only an explicit
                // CanExecute of false takes the dialog path.
                if (Device?.DeviceIdentifyFunction?.CanExecute == false)
                {
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_ActionIsNotAvailableWhileAFirmwareTransferIsActive,
                        Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_ActionsIdentification, DialogIcon.Information);
                    // Flips the toggle back so it again matches the state the device is actually
                    // in.
                    IdentifyCommand.IsChecked = !IdentifyCommand.IsChecked;
                    return;
                }

                // Setting this already starts HandleSayHelloChangeAsync through the property
                // setter, before the call below is awaited.
                IsIdentifying = true;
                try
                {
                    await Device.DeviceIdentifyFunction.SayHelloOnAsync();
                }
                catch (Exception exc)
                {
                    await _systemInstances.DialogService.ShowMessageDialogAsync(exc.Message,
                        Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_ActionsIdentification, DialogIcon.Information);
                }
            }

            private async Task IdentifyUncheckedActionAsync()
            {
                if (Device?.DeviceIdentifyFunction?.CanExecute == false)
                {
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_ActionIsNotAvailableWhileAFirmwareTransferIsActive,
                        Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_ActionsIdentification, DialogIcon.Information);
                    IdentifyCommand.IsChecked = !IdentifyCommand.IsChecked;
                    return;
                }

                try
                {
                    // IsIdentifying is cleared even when the off request fails, because the catch
                    // only shows the message.
                    await Device.DeviceIdentifyFunction.SayHelloOffAsync();
                }
                catch (Exception exc)
                {
                    await _systemInstances.DialogService.ShowMessageDialogAsync(exc.Message,
                        Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_ActionsIdentification, DialogIcon.Information);
                }

                IsIdentifying = false;
            }

            private void OpenNetworkSettingAction(object o)
            {
                ScanFunctionHost.SetContent(new ScanNetworkSettingViewModel(SystemInstances, Device, this, Parent, ScanFunctionHost), true);
            }

            private void OpenDeviceNameAction(object o)
            {
                ScanFunctionHost.SetContent(new ScanDeviceNameViewModel(Device, this, Parent, ScanFunctionHost, SystemInstances), true);
            }

            private void ShowWebPage(object obj)
            {
                try
                {
                    var ip = Device;
                    // Opens the device's IP address over plain http with the system's default
                    // handler for that URL.
                    if (ip != null)
                        Process.Start($"http://{ip.IpAddress}");
                }
                catch (Win32Exception ex)
                {
                    // Only this one error code adds the no-default-browser dialog; every
                    // Win32Exception is still logged.
                    if (ex.ErrorCode == unchecked((int)0x80004005))
                    {
                        SystemInstances.DialogService.ShowMessageDialogAsync(
                            Properties.Resources.Suite_DeviceServicesView_NoDefaultBrowserFound,
                            Properties.Resources.Suite_NoDefaultBrowserFoundCaption, DialogIcon.Error);
                    }
                    Logger.Error($"(Win32Exception) Error while trying to open device homepage of device {Device.Name}" +
                                 $"\nMessage:\n{ex.Message}", ex);
                }
                catch (Exception ex)
                {
                    SystemInstances.DialogService.ShowMessageDialogAsync(
                        string.Format(Properties.Resources.Suite_ErrorWhileOpenWebpage, Device.Name, ex.Message),
                        Core.Properties.Resources.SuiteCore_ErrorOccurred, DialogIcon.Error);
                    Logger.Error($"Error while trying to open device homepage of device {Device.Name}" +
                                 $"\nMessage:\n{ex.Message}", ex);
                }
            }

            public bool HasCoDeSysEtherCATMaster => DeviceHelper.HasCoDeSysDevice(Device, 64, _systemInstances.CatalogManager);

            /// <summary>
            /// Yields only the entries the device supports, numbering them in yield order: a device
            /// with an IP address and identify support but nothing else gets Add 1, Copy IP 2 and
            /// Identify 3. The homepage entry takes the current counter without incrementing, since
            /// nothing follows it.
            /// </summary>
            protected override IEnumerable<Suite.Design.ContextMenu.ContextMenuItemBaseViewModel> BuildContextMenuItems()
            {
                var contextorder = 1;
                yield return new Suite.Design.ContextMenu.ContextMenuItemBaseViewModel(
                    Core.Properties.Resources.SuiteCore_AddDevice,
                    contextorder++,
                    ScanFunctionHost.AddDeviceToProject,
                    this,
                    HomeAutomationIds.ScanAddToProjectId);
                if (Device.IpAddress != null)
                {
                    yield return new Suite.Design.ContextMenu.ContextMenuItemBaseViewModel(
                        Core.Properties.Resources.SuiteCore_CopyIPAddress,
                        contextorder++,
                        CopyIpAddressCommand,
                        this,
                        HomeAutomationIds.ScanCopyIpId);
                }
                if (Device.DeviceIdentifyFunction != null)
                {
                    yield return new Suite.Design.ContextMenu.ToggleContextMenuItemViewModel(
                        Properties.Resources.Suite_ScanContextIdentify,
                        contextorder++,
                        IdentifyCommand,
                        this,
                        HomeAutomationIds.ScanIdentifyId);
                }
                // The name, network-setting and sub-device scan entries all require a
                // network-settings function; without one none of them appear, whatever the other
                // flags say.
                if (Device.UpdateNetworkSettingsFunction != null)
                {
                    if (Device.IsNameChangePossible)
                    {
                        yield return new Suite.Design.ContextMenu.ContextMenuItemBaseViewModel(
                            Properties.Resources.Suite_ScanDeviceName,
                            contextorder++,
                            OpenDeviceNameCommand,
                            this,
                            HomeAutomationIds.ScanChangeDeviceNameId);
                    }
                    if (Device.IsNetworkChangePossible)
                    {
                        yield return new Suite.Design.ContextMenu.ContextMenuItemBaseViewModel(
                            Properties.Resources.Suite_ScanNetworkSettingTitle,
                            contextorder++,
                            OpenNetworkSettingCommand,
                            this,
                            HomeAutomationIds.ScanNetworkSettingsId);
                    }
                    if (HasCoDeSysEtherCATMaster && SystemInstances.CodesysManager.GetCoDeSys() != null)
                    {
                        yield return new Suite.Design.ContextMenu.ContextMenuItemBaseViewModel(
                            Properties.Resources.Suite_ScanEtherCatSlaves,
                            contextorder++,
                            EtherCatScanCommand,
                            this,
                            HomeAutomationIds.ScanEthercatId);
                    }
                }
                if (Device.IsHomepageSupported)
                {
                    yield return new Suite.Design.ContextMenu.ContextMenuItemBaseViewModel(
                        "Device Homepage",
                        contextorder,
                        ShowWebpageCommand,
                        this,
                        HomeAutomationIds.ScanHomepageId);
                }
            }
            /// <summary>
            /// An item disposed while identifying sends the off request without awaiting it and
            /// clears the flag before detaching from the device's event.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (IsIdentifying)
                {
                    Device.DeviceIdentifyFunction.SayHelloOffAsync();
                    IsIdentifying = false;
                }
                if (Device?.DeviceIdentifyFunction != null)
                {
                    Device.DeviceIdentifyFunction.CanExecuteChanged -= DeviceIdentifyFunctionOnCanExecuteChanged;
                }

                base.Dispose(disposing);
            }

            public bool IsIdentifying
            {
                get => _isIdentifying;

                // Equal values are ignored. A change starts HandleSayHelloChangeAsync without
                // awaiting it, then keeps the toggle's IsChecked in step and raises the change
                // notification.
                set
                {
                    if (value == _isIdentifying)
                    {
                        return;
                    }

                    _isIdentifying = value;

                    HandleSayHelloChangeAsync(_isIdentifying);
                    IdentifyCommand.IsChecked = value;
                    OnPropertyChanged(nameof(IsIdentifying));
                }
            }

            /// <summary>
            /// Any failure of the request is reported as an unreachable device and logged; the
            /// IsIdentifying flag is not rolled back.
            /// </summary>
            private async Task HandleSayHelloChangeAsync(bool enable)
            {
                try
                {
                    if (enable)
                    {
                        await Device.DeviceIdentifyFunction.SayHelloOnAsync();
                    }
                    else
                    {
                        await Device.DeviceIdentifyFunction.SayHelloOffAsync();
                    }
                }
                catch (Exception ex)
                {
                    _systemInstances.DialogService.ShowMessageDialogAsync(
                        Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_DeviceUnreachable,
                        Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_ActionsIdentification,
                        DialogIcon.Error);
                    Logger.Error(ex);
                }
            }

            /// <summary>
            /// Set by ScanAsyncAfterReboot for the duration of the reboot wait; it also decides
            /// whether ContextMenuItems is empty.
            /// </summary>
            public bool ShowMessage
            {
                get => _showMessage;

                set
                {
                    if (value == _showMessage)
                    {
                        return;
                    }

                    _showMessage = value;

                    OnPropertyChanged(nameof(ShowMessage));
                }
            }

            public string AlternativeMessage
            {
                get => _alternativeMessage;

                set
                {
                    if (value == _alternativeMessage)
                    {
                        return;
                    }

                    _alternativeMessage = value;

                    OnPropertyChanged(nameof(AlternativeMessage));
                }
            }

            public ToggleCommand IdentifyCommand { get; }

            /// <summary>
            /// Rows whose device has no identify function report false here and get no Identify
            /// menu entry.
            /// </summary>
            public bool HasIdentify => Device.DeviceIdentifyFunction != null;

            public ICommand OpenDeviceNameCommand { get; }

            public ICommand OpenNetworkSettingCommand { get; }

            public ICommand EtherCatScanCommand { get; }

            public ICommand CopyIpAddressCommand { get; }
            public ICommand ApScanCommand { get; }
            public ICommand ShowWebpageCommand { get; }

            private void DeviceIdentifyFunctionOnCanExecuteChanged(object sender, EventArgs e)
            {
                OnCanExecuteChanged();
            }

            private void OnCanExecuteChanged()
            {
                // No device or no identify function counts as enabled; only an explicit CanExecute
                // of false disables identify.
                IsIdentifyEnabled = Device?.DeviceIdentifyFunction?.CanExecute ?? true;
            }

            public bool IsIdentifyEnabled
            {
                get => _isIdentifyEnabled;
                set
                {
                    if (value == _isIdentifyEnabled)
                    {
                        return;
                    }
                    _isIdentifyEnabled = value;
                    OnPropertyChanged(nameof(IsIdentifyEnabled));
                }
            }

            /// <summary>
            /// Parent must be a ScanlistViewModel for this cast to succeed; the host device is
            /// passed on with a fixed type value.
            /// </summary>
            private void EtherCatScanAction(object o)
            {
                ((ScanlistViewModel) Parent).DoCoDeSysScan(Device, 64);
            }

            private void CopyIpAddressAction(object o)
            {
                var clipboardManager = new ClipboardManager();
                // Dereferences IpAddress without a check; the menu offers this command only when
                // IpAddress is non-null.
                clipboardManager.CopyToClipboard(Device.IpAddress.ToString(), DataFormats.Text);
            }
            /// <summary>
            /// Relies on the same ScanlistViewModel parent cast as EtherCatScanAction and starts
            /// the scan through this row's device.
            /// </summary>
            private void ApScanAction(object o)
            {
                ((ScanlistViewModel) Parent).DoApScan(Device);
            }
        }
    }
}
