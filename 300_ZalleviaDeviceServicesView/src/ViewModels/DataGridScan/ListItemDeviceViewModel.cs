/*
 * Backs one row of the device scan grid for a single Device: it turns the device's diagnosis
 * result into a status icon, tooltip and DeviceStatusEnum, mirrors the device's name, address and
 * network data, and switches identify on or off. It builds the firmware and app download helper
 * lists from the repository managers on first request, under one shared mutex, and falls back to
 * locally stored infos when the server is unreachable. After that it keeps both lists in step with
 * repository update and cache-clear events and re-raises them as collection-changed events.
 * Expanding the row scans for sub-devices on a UI-bound task runner and fills InnerItems with
 * child rows of this same type. Collapsing cancels that scan, clears the children and disconnects
 * when the expand had connected; Dispose detaches the repository handlers and disposes the
 * helpers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Runtime.Remoting;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Cloud.Interfaces;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.SidebarDragDrop;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware;
using Zallevia.DeviceServices.View.Views.DragDropParameterUserInterface;
using Zallevia.MyProjects.Facade;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.Theme.Infrastructure;
using MutexSlim = Zallevia.ToolSuite.SDK.Threading.MutexSlim;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    /// <summary>
    /// Grid row view model for one Device; it also serves as the owner passed to every
    /// FirmwareDownloadHelper and AppDownloadHelper it creates.
    /// </summary>
    public class ListItemDeviceViewModel : ListItemDeviceViewModelBase, IAppDownloadHelperProvider
    {
        /// <summary>
        /// One logger shared by all rows; repeated diagnosis failures are throttled through
        /// _exceptionCount before they reach it.
        /// </summary>
        private static readonly Log Log = new Log(typeof(ListItemDeviceViewModel));

        /// <summary>
        /// Status icons are static, so every row and every child row shares the same image
        /// instances instead of loading them per item.
        /// </summary>
        protected static readonly BitmapImage _unknownImage = new BitmapImage(new Uri("pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/CircleGreyUnknown.png"));
        protected static readonly BitmapImage _transparentImage = new BitmapImage(new Uri("pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/CircleTransparent.png"));
        protected static readonly BitmapImage _ackImage = new BitmapImage(new Uri("pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/Ok_32x32.png"));
        protected static readonly BitmapImage _warnImage = new BitmapImage(new Uri("pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/WarningOrange_32x32.png"));
        protected static readonly BitmapImage _errImage = new BitmapImage(new Uri("pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/WarningRed_32x32.png"));
        protected static readonly BitmapImage _infoImage = new BitmapImage(new Uri("pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/Info_32x32.png"));

        /// <summary>
        /// Captured on the constructing thread; the helper loaders use its Dispatcher to raise the
        /// "...Created" property notifications on that thread.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        /// <summary>
        /// Guards both helper lists: the async loaders hold it across their awaits, and the
        /// repository event handlers take it synchronously, so an event cannot modify a list while
        /// it is being built.
        /// </summary>
        private readonly MutexSlim _mutex = new MutexSlim();

        private string _statusToolTip;
        private DeviceNotification _status;
        private IPAddress _subnetMask;
        private DeviceStatusEnum _statusInt;
        private bool _isIdentifyPossible;
        private bool _identifyEnabled;
        private bool _nameChangePossible;
        private bool _isIpSettingPossible;
        private string _mac;
        /// <summary>
        /// Created lazily through TaskRunner; see there for why the first access matters.
        /// </summary>
        private SynchronizedTaskRunner _taskRunner;
        /// <summary>
        /// Replaced on each expand and disposed by the expand task when it finishes, so OnCollapsed
        /// may find it already disposed.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private List<FirmwareDownloadHelper> _firmwareDownloadHelpers;
        private List<AppDownloadHelper> _appDownloadHelpers;
        /// <summary>
        /// Set only when the expand had to connect before scanning, so collapse disconnects exactly
        /// what expand connected.
        /// </summary>
        private bool _disconnectOnCollapse;
        private readonly SystemInstancesBase _systemInstances;
        /// <summary>
        /// Counts consecutive diagnosis failures of the same exception type; a success or a
        /// different type resets it.
        /// </summary>
        private int _exceptionCount;
        private Type _lastExceptionType;
        /// <summary>
        /// With 100, failures number 1, 100, 200 and so on in a row are logged, and numbers 2 to 99
        /// stay silent.
        /// </summary>
        private const int LogErrorsEveryNthTime = 100;

        /// <summary>
        /// Starts in the "diagnosis disabled" state with the unknown icon; _status stays at its
        /// default value until SetStatus receives something else.
        /// </summary>
        public ListItemDeviceViewModel(SystemInstancesBase systemInstances, Device device)
        {
            _systemInstances = systemInstances;
            Device = device;
            StatusIcon = _unknownImage;
            StatusToolTip = Resources.Suite_DeviceServicesView_ScanDevice_Statustooltip_DiagnosisIsDisabled;
            // Whether the row shows an expander depends on the device offering a sub-device scan;
            // RefreshExpandable re-reads the same flag later.
            IsExpandable = Device.SubDeviceScan.HasSubScan;
            RightClickCommand = new RelayCommand(TrackRightClick);
            Status = DeviceStatusEnum.NotSupported;
        }

        public ICommand RightClickCommand { get; }

        /// <summary>
        /// Only records telemetry; the right-click itself is handled elsewhere.
        /// </summary>
        private void TrackRightClick(object obj)
        {
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.DeviceScanRightClick);
        }


        public event EventHandler<FirmwareDownloadHelperChangedEventArgs> FirmwareHelperCollectionChanged;

        /// <summary>
        /// Returns the cached helper list, building it first when it does not exist yet or when the
        /// last lookup ended with the server unreachable, so an offline result is retried on the
        /// next call.
        /// </summary>
        public Task<FirmwareDownloadHelper[]> GetFirmwareDownloadHelpersAsync()
        {
            return _mutex.RunAsync(async () =>
            {
                // ServerUnavailable is shared with the app lookup, so a later successful app
                // lookup clears it and stops the firmware list from being rebuilt here as well.
                if (_firmwareDownloadHelpers == null || ServerUnavailable)
                {
                    var firmwareDownloadHelpers = new List<FirmwareDownloadHelper>();
                    try
                    {
                        // Handlers are detached before the reload and attached again in finally,
                        // so repeated reloads leave exactly one subscription and no event can
                        // touch a half-built list.
                        _systemInstances.FirmwareRepositoryManager.FirmwareInfoCacheCleared -= FirmwareRepositoryManagerOnFirmwareInfoCacheCleared;
                        _systemInstances.FirmwareRepositoryManager.FirmwareInfoUpdated -= FirmwareRepositoryManagerOnFirmwareInfoUpdated;
                        var firmwareItems = await _systemInstances.FirmwareRepositoryManager.GetFirmwareInfosAsync(Device.PartNumber);
                        ServerUnavailable = false;
                        firmwareDownloadHelpers.AddRange(firmwareItems.Select(firmwareInfo => new FirmwareDownloadHelper(firmwareInfo, this)));
                    }
                    catch (ServerUnavailableException ex)
                    {
                        ServerUnavailable = true;
                        Log.Error("CreateFirmwareItemsAsync failed. " + ex.Message);
                        // The server could not be reached, so the list is filled from locally
                        // stored firmware infos instead; ServerUnavailable stays true and the next
                        // call tries the server again.
                        await GetFirmwareInfosLocallyAsync(firmwareDownloadHelpers);
                    }
                    catch (Exception ex)
                    {
                        // Any other failure leaves the list empty, but it is still stored below,
                        // so the helpers count as created and are not reloaded unless
                        // ServerUnavailable is set.
                        Log.Error("CreateFirmwareItemsAsync failed. " + ex.Message);
                    }
                    finally
                    {
                        _systemInstances.FirmwareRepositoryManager.FirmwareInfoCacheCleared += FirmwareRepositoryManagerOnFirmwareInfoCacheCleared;
                        _systemInstances.FirmwareRepositoryManager.FirmwareInfoUpdated += FirmwareRepositoryManagerOnFirmwareInfoUpdated;
                        // The new list replaces the old one even after a failure, which keeps the
                        // event handlers from ever seeing a null list once they are attached.
                        _firmwareDownloadHelpers = firmwareDownloadHelpers;
                        // Posted rather than awaited, so the notification reaches bound UI on the
                        // dispatcher thread while the mutex is released without waiting for it.
                        _uiContext.Dispatcher.InvokeAsync(() => OnPropertyChanged(nameof(FirmwareDownloadHelpersCreated)));
                    }
                }

                // A copy is returned so callers can enumerate it after the mutex is released,
                // while events go on changing the list.
                return _firmwareDownloadHelpers.ToArray();
            });
        }

        public bool FirmwareDownloadHelpersCreated => _firmwareDownloadHelpers != null;

        /// <summary>
        /// Appends into the caller's list instead of returning a new one; any failure is only
        /// logged, and the list keeps whatever was added before the failure.
        /// </summary>
        private async Task GetFirmwareInfosLocallyAsync(List<FirmwareDownloadHelper> firmwareDownloadHelpers)
        {
            try
            {
                var firmwareItems = await _systemInstances.FirmwareRepositoryManager.GetFirmwareInfosLocallyAsync(Device.PartNumber);
                foreach (var firmwareInfo in firmwareItems)
                {
                    var firmwareDownloadHelper = new FirmwareDownloadHelper(firmwareInfo, this);
                    firmwareDownloadHelpers.Add(firmwareDownloadHelper);
                }
                return;
            }
            catch (ServerUnavailableException ex)
            {
                Log.Error("CreateFirmwareItemsAsync failed. " + ex.Message);
            }
            catch (Exception ex)
            {
                Log.Error("CreateFirmwareItemsAsync failed. " + ex.Message);
            }
        }

        /// <summary>
        /// Applies one repository change to the firmware list under the mutex, then raises
        /// FirmwareHelperCollectionChanged outside it with the helper involved and the action
        /// taken; an early return inside the lambda leaves helper null, so nothing is raised.
        /// </summary>
        private void FirmwareRepositoryManagerOnFirmwareInfoUpdated(object sender, FirmwareInfoChangedEventArgs e)
        {
            var documentId = e.FirmwareInfo.DocumentId;
            FirmwareDownloadHelper helper = null;
            FirmwareDownloadHelperChangedAction action = FirmwareDownloadHelperChangedAction.Add;
            _mutex.Run(() =>
            {
                switch (e.Action)
                {
                    case FirmwareInfoChangedAction.Add:
                        // Firmware is matched to this row by part number; an added info whose
                        // supported products do not include Device.PartNumber is ignored.
                        var correspondingPi = e.FirmwareInfo.SupportedProducts.Select(pi => pi.PartNumber).Contains(Device.PartNumber);
                        if (!correspondingPi)
                        {
                            return;
                        }
                        // Duplicates are detected by DocumentId, so an Add for a document already
                        // in the list neither creates a helper nor raises an event.
                        var alreadyExists = _firmwareDownloadHelpers.FirstOrDefault(f => f.FirmwareModel.DocumentId == e.FirmwareInfo.DocumentId);
                        // if it already exists by chance do nothing
                        if (alreadyExists != null)
                        {
                            return;
                        }
                        helper = new FirmwareDownloadHelper(e.FirmwareInfo, this);
                        _firmwareDownloadHelpers.Add(helper);
                        action = FirmwareDownloadHelperChangedAction.Add;
                        break;

                    case FirmwareInfoChangedAction.Remove:
                        helper = _firmwareDownloadHelpers.FirstOrDefault(f => f.FirmwareModel.DocumentId == documentId);
                        if (helper == null)
                        {
                            return;
                        }
                        // The removed helper is disposed before it leaves the list, and the same
                        // instance is still passed in the Remove event afterwards.
                        helper.Dispose();
                        _firmwareDownloadHelpers.Remove(helper);
                        action = FirmwareDownloadHelperChangedAction.Remove;
                        break;

                    case FirmwareInfoChangedAction.Update:
                        // Only the first helper with a matching DocumentId receives the new model,
                        // because the loop stops there.
                        foreach (var firmwareDownloadHelper in _firmwareDownloadHelpers)
                        {
                            if (firmwareDownloadHelper.FirmwareModel.DocumentId != documentId)
                            {
                                continue;
                            }
                            firmwareDownloadHelper.FirmwareModel = e.FirmwareInfo;
                            helper = firmwareDownloadHelper;
                            action = FirmwareDownloadHelperChangedAction.Update;
                            break;
                        }

                        // An update for an unknown item is treated as an add, for example after a
                        // cache clear, but only for a matching part number. No event is raised
                        // then, because action stays Add while helper is set, and the Add event is
                        // raised below.
                        if (helper == null)
                        {
                            var helperCorrespondingPi = e.FirmwareInfo.SupportedProducts.Select(pi => pi.PartNumber).Contains(Device.PartNumber);
                            if (!helperCorrespondingPi)
                            {
                                return;
                            }
                            helper = new FirmwareDownloadHelper(e.FirmwareInfo, this);
                            _firmwareDownloadHelpers.Add(helper);
                        }

                        break;
                }
            });

            // call off the mutex
            if (helper != null)
            {
                OnFirmwareHelperCollectionChanged(
                    new FirmwareDownloadHelperChangedEventArgs(helper, action));
            }
        }

        private void OnFirmwareHelperCollectionChanged(FirmwareDownloadHelperChangedEventArgs e)
        {
            FirmwareHelperCollectionChanged?.Invoke(this, e);
        }

        private void FirmwareRepositoryManagerOnFirmwareInfoCacheCleared(object sender, EventArgs e)
        {
            // The list is emptied but stays non-null, so FirmwareDownloadHelpersCreated remains
            // true and the next GetFirmwareDownloadHelpersAsync call does not reload unless
            // ServerUnavailable is set.
            _mutex.Run(() =>
            {
                _firmwareDownloadHelpers.DisposeMany();
                _firmwareDownloadHelpers.Clear();
            });
            // A Clear event carries no helper, so handlers must accept a null helper for this
            // action.
            OnFirmwareHelperCollectionChanged(
                new FirmwareDownloadHelperChangedEventArgs(null, FirmwareDownloadHelperChangedAction.Clear));
        }

        public event EventHandler<AppDownloadHelperChangedEventArgs> AppHelperCollectionChanged;

        /// <summary>
        /// Same caching, retry and resubscription scheme as the firmware lookup, but apps are
        /// matched by Device.DeviceType instead of the part number.
        /// </summary>
        public Task<AppDownloadHelper[]> GetAppDownloadHelpersAsync()
        {
            return _mutex.RunAsync(async () =>
            {
                if (_appDownloadHelpers == null || ServerUnavailable)
                {
                    var appDownloadHelpers = new List<AppDownloadHelper>();
                    try
                    {
                        _systemInstances.AppRepositoryManager.AppInfoCacheCleared -= AppRepositoryManagerOnAppInfoCacheCleared;
                        _systemInstances.AppRepositoryManager.AppInfoUpdated -= AppRepositoryManagerOnAppInfoUpdated;
                        var appInfos = await _systemInstances.AppRepositoryManager.GetAppInfosAsync(Device.DeviceType);
                        ServerUnavailable = false;
                        appDownloadHelpers.AddRange(appInfos.Select(appInfo => new AppDownloadHelper(appInfo, this)));
                    }
                    catch (ServerUnavailableException ex)
                    {
                        ServerUnavailable = true;
                        Log.Error("CreateAppItemsAsync failed. " + ex.Message);
                        // Falls back to locally stored app infos; ServerUnavailable stays true, so
                        // the next call tries the server again.
                        await GetAppInfosLocallyAsync(appDownloadHelpers);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("CreateAppItemsAsync failed. " + ex.Message);
                    }
                    finally
                    {
                        _systemInstances.AppRepositoryManager.AppInfoCacheCleared += AppRepositoryManagerOnAppInfoCacheCleared;
                        _systemInstances.AppRepositoryManager.AppInfoUpdated += AppRepositoryManagerOnAppInfoUpdated;
                        _appDownloadHelpers = appDownloadHelpers;
                        _uiContext.Dispatcher.InvokeAsync(() => OnPropertyChanged(nameof(AppDownloadHelpersCreated)));
                    }
                }

                return _appDownloadHelpers.ToArray();
            });
        }

        /// <summary>
        /// Mirrors the firmware handler: the list changes under the mutex and
        /// AppHelperCollectionChanged is raised afterwards, outside it.
        /// </summary>
        private void AppRepositoryManagerOnAppInfoUpdated(object sender, AppInfoChangedEventArgs e)
        {
            var documentId = e.AppInfo.DocumentId;
            AppDownloadHelper helper = null;
            AppDownloadHelperChangedAction action = AppDownloadHelperChangedAction.Add;
            _mutex.Run(() =>
            {
                switch (e.Action)
                {
                    case AppInfoChangedAction.Add:
                        // Apps are matched through the TypeCode of their supported products
                        // against Device.DeviceType.
                        var correspondingPi = e.AppInfo.SupportedProducts.Select(pi => pi.TypeCode).Contains(Device.DeviceType);
                        if (!correspondingPi)
                        {
                            return;
                        }

                        var alreadyExists = _appDownloadHelpers.FirstOrDefault(f => f.AppModel.DocumentId == e.AppInfo.DocumentId);
                        // if it already exists by chance do nothing
                        if (alreadyExists != null)
                        {
                            return;
                        }
                        helper = new AppDownloadHelper(e.AppInfo, this);
                        _appDownloadHelpers.Add(helper);
                        action = AppDownloadHelperChangedAction.Add;
                        break;

                    case AppInfoChangedAction.Remove:
                        helper = _appDownloadHelpers.FirstOrDefault(f => f.AppModel.DocumentId == documentId);
                        if (helper == null)
                        {
                            return;
                        }
                        helper.Dispose();
                        _appDownloadHelpers.Remove(helper);
                        action = AppDownloadHelperChangedAction.Remove;
                        break;

                    case AppInfoChangedAction.Update:
                        // An Update for a known document swaps in the new model; an unknown
                        // document is added without the TypeCode check and is still reported with
                        // action Update.
                        helper = _appDownloadHelpers.FirstOrDefault(h => h.AppModel.DocumentId == documentId);
                        action = AppDownloadHelperChangedAction.Update;
                        if (helper != null)
                        {
                            helper.AppModel = e.AppInfo;
                        }
                        else
                        {
                            helper = new AppDownloadHelper(e.AppInfo, this);
                            _appDownloadHelpers.Add(helper);
                        }
                        break;
                }
            });

            if (helper != null)
            {
                OnAppHelperCollectionChanged(new AppDownloadHelperChangedEventArgs(helper, action));
            }
        }

        private void OnAppHelperCollectionChanged(AppDownloadHelperChangedEventArgs e)
        {
            AppHelperCollectionChanged?.Invoke(this, e);
        }

        private void AppRepositoryManagerOnAppInfoCacheCleared(object sender, EventArgs e)
        {
            // Keeps the list instance, so AppDownloadHelpersCreated stays true after a cache
            // clear.
            _mutex.Run(() =>
            {
                _appDownloadHelpers.DisposeMany();
                _appDownloadHelpers.Clear();
            });
            // Clear events carry a null helper.
            OnAppHelperCollectionChanged(new AppDownloadHelperChangedEventArgs(null, AppDownloadHelperChangedAction.Clear));
        }

        public bool AppDownloadHelpersCreated => _appDownloadHelpers != null;

        /// <summary>
        /// Appends local app infos to the caller's list; failures are logged and the list keeps any
        /// helpers already added.
        /// </summary>
        private async Task GetAppInfosLocallyAsync(List<AppDownloadHelper> appDownloadHelpers)
        {
            try
            {
                var appItems = await _systemInstances.AppRepositoryManager.GetAppInfosLocallyAsync(Device.DeviceType);
                foreach (var appInfo in appItems)
                {
                    var appDownloadHelper = new AppDownloadHelper(appInfo, this);
                    appDownloadHelpers.Add(appDownloadHelper);
                }
                return;
            }
            catch (ServerUnavailableException ex)
            {
                Log.Error("CreateAppItemsAsync failed. " + ex.Message);
            }
            catch (Exception ex)
            {
                Log.Error("CreateAppItemsAsync failed. " + ex.Message);
            }
        }

        /// <summary>
        /// If the stored notification already equals the empty one, SetStatus returns at once and
        /// the three values set just above remain; otherwise SetStatus's handling of the empty
        /// notification decides the final icon, tooltip and status.
        /// </summary>
        public void DisableDiagnose()
        {
            StatusIcon = _unknownImage;
            StatusToolTip = Resources.Suite_DeviceServicesView_ScanDevice_Statustooltip_DiagnosisIsDisabled;
            Status = DeviceStatusEnum.NotSupported;
            SetStatus(new DeviceNotification());
        }

        /// <summary>
        /// Polls the device's diagnosis function and maps the result through SetStatus; a device
        /// without the function, or any exception, leaves the transparent icon and NoStateInfo.
        /// </summary>
        public virtual void UpdateProperties()
        {
            if (Device is null)
            {
                return;
            }

            try
            {
                var diagnose = Device?.GetDeviceFunction<IDeviceDiagnosis>();
                if (diagnose is null)
                {
                    StatusIcon = _transparentImage;
                    StatusToolTip = Resources.Suite_DeviceServicesView_ScanDevice_DiagnosisStatusNotSupported;
                    Status = DeviceStatusEnum.NoStateInfo;
                    SetStatus(new DeviceNotification());
                    return;
                }

                // get actual device status
                var status = diagnose.GetDeviceStatus();
                // SetStatus may throw ArgumentOutOfRangeException for an unknown notification
                // type, which the catch below counts like any other failure.
                SetStatus(status);

                // After a run of failures, one warning records how many calls failed before this
                // success; the counters are then reset.
                if (_exceptionCount > 0)
                {
                    Log.Warn($"Getting diagnose function succeeded after {_exceptionCount} failed {(_exceptionCount == 1 ? "call" : "calls in a row")})");
                }
                _exceptionCount = 0;
                _lastExceptionType = null;
            }
            catch (Exception exception)
            {
                // A change of exception type restarts the count, so the first failure of a new
                // type is always logged. For example, 150 timeouts in a row are logged at failures
                // 1 and 100, and one disposal failure after them logs again at count 1.
                var exceptionType = exception.GetType();
                if (_lastExceptionType != exceptionType)
                {
                    _exceptionCount = 0;
                    _lastExceptionType = exceptionType;
                }

                _exceptionCount++;
                if (_exceptionCount == 1 || _exceptionCount % LogErrorsEveryNthTime == 0)
                {
                    string exceptionTypeName;
                    // ObjectDisposedException and RemotingException are logged under their base
                    // names even when the thrown type is derived from them.
                    if (exception is ObjectDisposedException)
                    {
                        exceptionTypeName = nameof(ObjectDisposedException);
                    }
                    else if (exception is RemotingException)
                    {
                        exceptionTypeName = nameof(RemotingException);
                    }
                    else
                    {
                        exceptionTypeName = exceptionType.Name;
                    }

                    Log.Error($"Getting diagnose function failed ({exceptionTypeName})! (Occurred {_exceptionCount} {(_exceptionCount == 1 ? "time" : "times in a row")})", exception);
                }

                StatusIcon = _transparentImage;
                StatusToolTip = Resources.Suite_DeviceServicesView_ScanDevice_StatusToolTip_DiagnosisStatusNotAvailable;
                Status = DeviceStatusEnum.NoStateInfo;
                SetStatus(new DeviceNotification());
            }
        }

        /// <summary>
        /// Created on first use and bound to the synchronization context of that thread, so the
        /// first access must come from the UI thread;
        /// TaskScheduler.FromCurrentSynchronizationContext throws when the thread has none. The
        /// empty handler discards exceptions passed to it.
        /// </summary>
        private SynchronizedTaskRunner TaskRunner => _taskRunner ?? (_taskRunner = new SynchronizedTaskRunner(ex => { }, TaskScheduler.FromCurrentSynchronizationContext(), TaskContinuationOptions.DenyChildAttach | TaskContinuationOptions.PreferFairness));

        /// <summary>
        /// Zeigt an, ob der Identify-Knopf verfügbar ist.
        /// </summary>
        public bool IsIdentifyPossible
        {
            get => _isIdentifyPossible;
            set => SetProperty(ref _isIdentifyPossible, value);
        }

        /// <summary>
        /// Status des Identify-Knopfs.
        /// </summary>
        public bool IdentifyEnabled
        {
            get => _identifyEnabled;
            // Without a Device or DeviceIdentification the value is refused and logged; otherwise
            // only a real change starts the identify call.
            set
            {
                if (Device?.DeviceIdentification is null)
                {
                    Log.Error("IdentifyEnabled not possible. DeviceIdentification or Device not set");
                    return;
                }

                if (!SetProperty(ref _identifyEnabled, value))
                {
                    return;
                }

                // Not awaited, so the setter returns at once; failures surface through ErrorText
                // and ShowError instead of being thrown to the caller.
                HandleSayHelloChangeAsync(_identifyEnabled);
            }
        }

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
            catch (Exception exception)
            {
                ErrorText = Resources.Suite_DeviceServicesView_DeviceUnreachable;
                ShowError = true;
                Log.Error(exception);
            }
        }

        /// <summary>
        /// Set by both helper loaders; true means the most recent repository lookup failed with
        /// ServerUnavailableException.
        /// </summary>
        public bool ServerUnavailable { get; private set; }

        /// <summary>
        /// Mac Adresse des ETH-Devices.
        /// </summary>
        public string Mac
        {
            get => _mac;
            set
            {
                SetProperty(ref _mac, value);
                // The MAC address also becomes the automation id of the row.
                AutomationId = value;
            }
        }

        /// <summary>
        /// Subnet-Maske als Zahl zum Sortieren.
        /// </summary>
        public uint SubnetSort
        {
            get
            {
                var bytes = SubnetMask?.GetAddressBytes();
                if (bytes == null)
                {
                    return 0;
                }
                Array.Reverse(bytes);
                return BitConverter.ToUInt32(bytes, 0);
            }
        }

        /// <summary>
        /// Subnet-Maske des ETH-Devices.
        /// </summary>
        public IPAddress SubnetMask
        {
            get => _subnetMask;
            set => SetProperty(ref _subnetMask, value);
        }

        public DeviceStatusEnum Status
        {
            get => _statusInt;
            set => SetProperty(ref _statusInt, value);
        }

        /// <summary>
        /// Maps a diagnosis notification to icon, tooltip and Status, and returns without changes
        /// when it equals the stored one, so repeated polls with the same result raise no property
        /// changes.
        /// </summary>
        public void SetStatus(DeviceNotification value)
        {
            if (_status.Equals(value))
            {
                return;
            }
            _status = value;

            // A notification equal to the default value counts as "no information": unknown icon
            // and NoStateInfo.
            if (_status.Equals(default(DeviceNotification)))
            {
                StatusIcon = _unknownImage;
                StatusToolTip = _status.Description;
                Status = DeviceStatusEnum.NoStateInfo;
                return;
            }

            switch (_status.NotificationType)
            {
                case NotificationType.Acknowledge:
                    // Acknowledge notifications are told apart by their Identifier; an identifier
                    // not listed here is shown as Information.
                    switch (_status.Identifier)
                    {
                        case "FreeOfAll":
                            StatusIcon = _ackImage;
                            StatusToolTip = _status.Description;
                            Status = DeviceStatusEnum.FreeOfAll;
                            break;
                        case "NoStatus":
                            StatusIcon = _unknownImage;
                            StatusToolTip = _status.Description;
                            Status = DeviceStatusEnum.NoStateInfo;
                            break;
                        case "NotSupported":
                            StatusIcon = _unknownImage;
                            StatusToolTip = _status.Description;
                            Status = DeviceStatusEnum.NotSupported;
                            break;
                        default:
                            StatusIcon = _infoImage;
                            StatusToolTip = _status.Description;
                            Status = DeviceStatusEnum.Information;
                            break;
                    }
                    break;
                case NotificationType.Error:
                    StatusIcon = _errImage;
                    StatusToolTip = _status.Description;
                    Status = DeviceStatusEnum.Error;
                    break;
                case NotificationType.Warning:
                    StatusIcon = _warnImage;
                    StatusToolTip = _status.Description;
                    Status = DeviceStatusEnum.Warning;
                    break;
                default:
                    // Any notification type other than Acknowledge, Error and Warning throws,
                    // after _status has already been replaced.
                    throw new ArgumentOutOfRangeException(nameof(_status), _status, null);
            }
        }

        public bool NameChangePossible
        {
            get => _nameChangePossible;
            set => SetProperty(ref _nameChangePossible, value);
        }

        public bool IsIpSettingPossible
        {
            get => _isIpSettingPossible;
            set => SetProperty(ref _isIpSettingPossible, value);
        }

        public string StatusToolTip
        {
            get => _statusToolTip;
            set => SetProperty(ref _statusToolTip, value);
        }

        /// <summary>
        /// Runs the whole expand on the UI-bound TaskRunner: it shows a "scanning" placeholder,
        /// connects if the scan needs it, scans, and then either turns the placeholder into a
        /// message or replaces it with one child row per sub-device.
        /// </summary>
        protected override void OnExpanded()
        {
            // The local copy keeps this run's source even if a later expand replaces the field, so
            // the finally block disposes the right one.
            var cts = _cancellationTokenSource = new CancellationTokenSource();
            var cancellationToken = cts.Token;
            TaskRunner.Run(async () =>
            {
                base.OnExpanded();

                ListItemMessageViewModel message;

                // Item is expanded, add all subdevices
                InnerItems.Add(message = new ListItemMessageViewModel
                {
                    Message = Resources.Suite_DeviceServicesView_Scanning,
                    StatusIcon = _infoImage,
                    Waiting = true
                });

                try
                {
                    var subDeviceScanFunction = Device.SubDeviceScan;
                    if (!subDeviceScanFunction.HasSubScan)
                    {
                        message.Message = Resources.Suite_DeviceServicesView_SubScanNotSupported;
                        message.StatusIcon = _errImage;
                        message.FontWeight = FontWeights.Bold;
                        message.Waiting = false;
                        return;
                    }

                    if (subDeviceScanFunction.MustConnectBeforeScan())
                    {
                        // Connect runs on the thread pool so a blocking connect does not freeze
                        // the UI thread the runner is bound to.
                        await Task.Run(() =>
                        {
                            subDeviceScanFunction.Connect();
                        }, cancellationToken);
                        // Recorded only after Connect returns without throwing, so a failed
                        // connect is not followed by a disconnect on collapse.
                        _disconnectOnCollapse = true;
                    }

                    var subDevices = (await subDeviceScanFunction.ScanDevicesAsync(cancellationToken, TelemetryNames.SubScan, _systemInstances.TelemetryManager.TrackEvent)).ToArray();

                    if (subDevices.Length == 0)
                    {
                        message.Message = Resources.Suite_DeviceServicesView_NoDevicesFound;
                        message.StatusIcon = _errImage;
                        message.FontWeight = FontWeights.Bold;
                        message.Waiting = false;
                        return;
                    }

                    // The placeholder goes only once results exist; the empty and failure paths
                    // reuse it as the message instead.
                    InnerItems.Clear(); // remove message item

                    foreach (var subDevice in subDevices)
                    {
                        var item = new ListItemDeviceViewModel(_systemInstances, subDevice);
                        InnerItems.Add(item);
                        // ReSharper disable once PossibleNullReferenceException
                        item.SidebarViewModelCreator = this.GetFirstParent<ScanTreeViewModel>().CreateDetailsViewModel;
                    }

                    // Refreshes this row's own display values, since the scan may have connected
                    // the device and changed its data.
                    SetProperties();
                }
                catch (TaskCanceledException)
                {
                    // A cancelled expand leaves the placeholder as it is and reports nothing,
                    // since collapse clears the items anyway.
                    return; // Datagrid and associated ContentControl may be released before task is finished
                }
                catch (AggregateException agg)
                {
                    // The first inner exception is shown where there is one, so the message names
                    // the real cause rather than the wrapper.
                    Exception ex = agg.InnerException ?? agg;
                    ReplaceInnerItemsWithException(ex);
                }
                catch (Exception ex)
                {
                    ReplaceInnerItemsWithException(ex);
                }
                finally
                {
                    // Disposal is why OnCollapsed must tolerate ObjectDisposedException when it
                    // cancels.
                    cts.Dispose();
                }

                void ReplaceInnerItemsWithException(Exception ex)
                {
                    // Exception text is flattened to one line so it fits the single-line message
                    // row.
                    message.Message = ReplaceLineFeed(ex.Message, " ");
                    message.StatusIcon = _errImage;
                    message.FontWeight = FontWeights.Bold;
                    message.Waiting = false;
                }
            }, cancellationToken).ApplyExceptionHandler(ex => Log.Error(() => "OnExpanded() exception: " + ex.Message, ex));
        }

        public override void RefreshExpandable()
        {
            IsExpandable = Device.SubDeviceScan.HasSubScan;
        }

        /// <summary>
        /// Cancels any running expand, then clears the children on the TaskRunner and disconnects
        /// off the UI thread if the expand had connected.
        /// </summary>
        protected override void OnCollapsed()
        {
            try
            {
                // The source is already disposed once an expand has finished, and then cancelling
                // has nothing left to stop.
                _cancellationTokenSource.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }

            TaskRunner.Run(async () =>
            {
                base.OnCollapsed();
                // Children are deselected before they are removed, so a selection does not stay on
                // a row that is no longer in the tree.
                foreach (var item in InnerItems)
                {
                    item.IsSelected = false;
                }
                InnerItems.Clear();
                // Everything after this line runs on the thread pool, so a slow Disconnect does
                // not block the UI thread.
                await TaskContext.ToThreadPool();
                var subDeviceScanFunction = Device.SubDeviceScan;
                if (_disconnectOnCollapse)
                {
                    subDeviceScanFunction.Disconnect();
                    _disconnectOnCollapse = false;
                }
            }).ApplyExceptionHandler(ex => Log.Error(() => "OnCollapsed() exception: " + ex.Message, ex));
        }

        /// <summary>
        /// When Device is replaced, the derived display properties are refreshed before the Device
        /// change itself is announced.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            if (propertyName == nameof(Device))
                SetProperties();
            base.OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Copies display values from Device into bindable properties. The address comes from the
        /// IP device when it has an address, and otherwise from the connection parameter named
        /// "Address", if present.
        /// </summary>
        public void SetProperties()
        {
            if (Device is null)
            {
                return;
            }

            DeviceName = Device.Name;
            ParentDeviceName = Device.Parent?.Name;
            DeviceDescription = Device.DeviceDescription;
            DeviceType = Device.DeviceType;
            Firmware = Device.Firmware;

            Mac = (Device as EthernetDevice)?.MAC;
            if (Device is IPDevice ip && ip.IpAddress != null)
            {
                SubnetMask = ip.SubnetMask;
                Address = ip.IpAddress.ToString();
            }
            else
            {
                DeviceParamHelper.InvokeIfValueExists(Device.ConnectionParameters, "Address", s => Address = s);
            }
            // Syncs the identify flag with the device; a change here goes through the
            // IdentifyEnabled setter and so sends the matching identify command to the device.
            IdentifyEnabled = Device.IsIdentifyRunning;
        }

        /// <summary>
        /// The two-character sequences are replaced before the single characters, so "a\r\nb" with
        /// a space becomes "a b" and not "a  b".
        /// </summary>
        protected static string ReplaceLineFeed(string text, string replace)
        {
            var sb = new StringBuilder(text);
            sb.Replace("\r\n", replace);
            sb.Replace("\n\r", replace);
            sb.Replace("\n", replace);
            sb.Replace("\r", replace);
            return sb.ToString();
        }

        /// <summary>
        /// The base class is disposed first; the managed cleanup below runs only when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (!disposing) return;

            // Setting the flag to false turns identify off on the device when it was on, through
            // the setter's async call.
            IdentifyEnabled = false;
            // All four repository handlers are detached, so the managers no longer reach this row
            // after disposal.
            _systemInstances.FirmwareRepositoryManager.FirmwareInfoUpdated -= FirmwareRepositoryManagerOnFirmwareInfoUpdated;
            _systemInstances.FirmwareRepositoryManager.FirmwareInfoCacheCleared -= FirmwareRepositoryManagerOnFirmwareInfoCacheCleared;
            _systemInstances.AppRepositoryManager.AppInfoUpdated -= AppRepositoryManagerOnAppInfoUpdated;
            _systemInstances.AppRepositoryManager.AppInfoCacheCleared -= AppRepositoryManagerOnAppInfoCacheCleared;
            // Either list may still be null when its helpers were never requested.
            _appDownloadHelpers?.DisposeMany();
            _firmwareDownloadHelpers?.DisposeMany();
        }
    }
}
