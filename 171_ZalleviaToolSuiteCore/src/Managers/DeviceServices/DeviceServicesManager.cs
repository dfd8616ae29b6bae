/*
 * Runs device scans and hands out the device-related services found through the service locator,
 * resolving each once and caching it. Scans are serialized by two mutexes: _syncRoot guards the
 * handoff of _currentScan so a new call can cancel the previous scan, while _scanMutex is held for
 * the whole run of a scan. Scan parameters are rebuilt on every call from the scan service
 * defaults plus the current Mockup, full-scan flag and first selected interface. Scans are refused
 * while the default job scheduler has pending, prioritized or running jobs, and full scans are
 * also refused while any caller holds a scan lock. Changes to the scheduler-active and scan-locked
 * states are raised through PropertyChanged, which WaitForSchedulerAsync listens to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.Connection.Contract.Scan;
using Zallevia.DeviceServices.Model;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Core.Managers.DeviceServices
{
    public class DeviceServicesManager : INotifyPropertyChanged, IDeviceServicesManager
    {
        private static readonly Log Logger = new Log(typeof(DeviceServicesManager));

        /// <summary>
        /// Held from just before a scan starts until its finally block, so a new scan waits here
        /// until the previous one has fully finished and unsubscribed.
        /// </summary>
        private readonly MutexSlim _scanMutex = new MutexSlim();
        /// <summary>
        /// Held only while a caller cancels the previous scan and installs its own _currentScan; it
        /// is released before the scan itself runs.
        /// </summary>
        private readonly MutexSlim _syncRoot = new MutexSlim();
        private readonly SynchronizedTaskRunner _taskRunner = new SynchronizedTaskRunner(null, null, TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);
        private readonly SystemInstancesBase _systemInstancesBase;
        private IDeviceScanService _deviceScanService;
        private IDeviceFactoryService _deviceFactoryService;
        private IDhcpService _dhcpService;
        private IDeviceJobSchedulerService _deviceJobSchedulerService;
        private ScanInfo _currentScan;
        /// <summary>
        /// Reference counts per lock object: the first LockScan stores 0 and each further call adds
        /// 1, so two LockScan calls leave 1 and need two UnlockScan calls before the entry is
        /// removed.
        /// </summary>
        private readonly Dictionary<object, int> _scanLocks = new Dictionary<object, int>();
        private bool _isDeviceJobSchedulerActive;
        private INetworkInterfaceService _networkInterfaceService;

        public DeviceServicesManager(SystemInstancesBase systemInstancesBase)
        {
            _systemInstancesBase = systemInstancesBase;
            SelectedInterfaces = new List<INetworkInterface>();
        }

        /// <summary>
        /// Resolved lazily and blocking on the first token from the locator; a null result is not
        /// stored by ??=, so each access retries the lookup until a service is found.
        /// </summary>
        public IDeviceScanService DeviceScanService =>
            _deviceScanService ??= _systemInstancesBase.ServiceLocator?.GetServiceTokensAsync<IDeviceScanService>()
                .ResultEx()
                .FirstOrDefault()?
                .Service;

        private IDeviceFactoryService DeviceFactoryService =>
            _deviceFactoryService ??= _systemInstancesBase.ServiceLocator?.GetServiceTokensAsync<IDeviceFactoryService>()
                .ResultEx()
                .FirstOrDefault()?
                .Service;

        /// <summary>
        /// Returns the cached service directly when present; otherwise the lookup runs on
        /// _taskRunner and re-checks the field there, covering a call that stored the service after
        /// the outer check. A missing locator yields null without caching, so a later call tries
        /// again.
        /// </summary>
        public Task<IDhcpService> GetDhcpServiceAsync()
        {
            if (_dhcpService != null)
                return Task.FromResult(_dhcpService);
            return _taskRunner.Run(async () =>
            {
                var serviceLocator = _systemInstancesBase.ServiceLocator;
                if (_dhcpService != null || serviceLocator == null)
                    return _dhcpService;

                var services = await serviceLocator.GetServiceTokensAsync<IDhcpService>();
                _dhcpService = services.FirstOrDefault()?.Service;
                if (_dhcpService != null)
                {
                    // The listener filter is set once, right after the service is first resolved,
                    // before any caller receives it.
                    _dhcpService.Listener.MacFilter = new byte?[]
                    {
                        0x00, 0x0E, 0xF0,
                    };
                }
                return _dhcpService;
            });
        }

        /// <summary>
        /// Same caching pattern as GetDhcpServiceAsync, without any listener setup.
        /// </summary>
        public Task<INetworkInterfaceService> GetNetworkInterfaceServiceAsync()
        {
            if (_networkInterfaceService != null)
                return Task.FromResult(_networkInterfaceService);
            return _taskRunner.Run(async () =>
            {
                var serviceLocator = _systemInstancesBase.ServiceLocator;
                if (_networkInterfaceService != null || serviceLocator == null)
                    return _networkInterfaceService;

                var services = await serviceLocator.GetServiceTokensAsync<INetworkInterfaceService>();
                _networkInterfaceService = services.FirstOrDefault()?.Service;
                return _networkInterfaceService;
            });
        }

        public IDeviceJobSchedulerService DeviceJobSchedulerService
        {
            get
            {
                if (_deviceJobSchedulerService != null)
                    return _deviceJobSchedulerService;

                // The JobsChanged subscription below is attached only when a service is found;
                // since the field is then cached, later reads return early and do not subscribe
                // again.
                _deviceJobSchedulerService = _systemInstancesBase.ServiceLocator?.GetServiceTokensAsync<IDeviceJobSchedulerService>()
                    .ResultEx()
                    .FirstOrDefault()?
                    .Service;
                if (_deviceJobSchedulerService is object)
                {
                    var scheduler = _deviceJobSchedulerService.GetDeviceJobScheduler(DeviceJobSchedulerId.Default);
                    scheduler.JobsChanged += (sender, args) =>
                    {
                        // The scheduler counts as active when any job is Running, Prioritized or
                        // Pending; the value is recomputed from the full job list on every change.
                        IsDeviceJobSchedulerActive = scheduler.GetJobs().Any(job =>
                            job.State == DeviceJobStateType.Running ||
                            job.State == DeviceJobStateType.Prioritized ||
                            job.State == DeviceJobStateType.Pending);
                    };
                }
                return _deviceJobSchedulerService;
            }
        }

        public string Mockup { set; get; }
        public List<INetworkInterface> SelectedInterfaces { get; }

        /// <summary>
        /// Reading this resolves the scan service as a side effect, so ScanAsync can use the cached
        /// field afterwards.
        /// </summary>
        public bool IsDeviceScanAvailable => DeviceScanService is object;

        public bool IsDeviceJobSchedulerAvailable => DeviceJobSchedulerService is object;

        public bool IsDeviceJobSchedulerActive
        {
            get => _isDeviceJobSchedulerActive;
            set
            {
                // Notification is raised only on a real change, which WaitForSchedulerAsync relies
                // on to detect the transition to idle.
                if (value == _isDeviceJobSchedulerActive)
                    return;
                _isDeviceJobSchedulerActive = value;
                OnPropertyChanged(nameof(IsDeviceJobSchedulerActive));
            }
        }

        public bool IsScanLocked
        {
            get
            {
                lock (_scanLocks)
                {
                    // Locked means at least one lock object is registered, regardless of its
                    // count.
                    return _scanLocks.Count > 0;
                }
            }
        }

        /// <summary>
        /// Returns null without scanning when no scan service exists, when scheduler jobs are
        /// active, or when a full scan is requested while scans are locked; a non-full scan ignores
        /// scan locks. The device list is returned only after the scan service call completes.
        /// </summary>
        public async Task<IEnumerable<Device>> ScanAsync(Action<Device> deviceFoundHandler, bool cancelLastScan, bool canBeCancelled, CancellationTokenSource tokenSource, bool isFullScan = false)
        {
            if (IsDeviceScanAvailable && !IsDeviceJobSchedulerActive && (!IsScanLocked || !isFullScan))
            {
                // Moves the rest of the method off the caller's context, so found-device callbacks
                // and the waits below run on the thread pool.
                await TaskContext.ToThreadPool();

                var scannedDevices = new List<Device>();
                // The handler may be raised concurrently, so additions are guarded by locking the
                // list; the caller's handler is invoked outside that lock.
                void ScanOnDeviceFound(object sender, DeviceEventArgs args)
                {
                    var device = DeviceFactory.CreateDeviceWrapper(args.Device);
                    lock (scannedDevices)
                    {
                        scannedDevices.Add(device);
                    }

                    deviceFoundHandler?.Invoke(device);
                }

                // Only one scan should be run at a time
                if (tokenSource is object)
                {
                    // If the caller's token is cancelled while waiting here, the wait throws
                    // before the try block, so nothing has been acquired that needs releasing.
                    await _syncRoot.WaitAsync(tokenSource.Token);
                }
                else
                {
                    await _syncRoot.WaitAsync();
                }

                var currentCancellationTokenSource = _currentScan;
                // The previous scan is cancelled only when this caller asked for it and the
                // previous scan was started with canBeCancelled set.
                if (currentCancellationTokenSource is object && cancelLastScan && currentCancellationTokenSource.CanBeCancelled)
                {
                    try
                    {
                        currentCancellationTokenSource.TokenSource?.Cancel();
                    }
                    catch (ObjectDisposedException)
                    {
                        // The _syncRoot should prevent multiple running scans!
                    }
                }

                // Waits for the previous scan, cancelled or not, to reach its finally block before
                // this scan replaces _currentScan.
                await _scanMutex.WaitAsync();

                var isSyncReleased = false;
                try
                {
                    // When the caller passes no token source, a private one is created here and
                    // disposed in the finally block; a caller-supplied source is never disposed by
                    // this method.
                    _currentScan = new ScanInfo
                    {
                        CanBeCancelled = canBeCancelled,
                        TokenSource = tokenSource ?? new CancellationTokenSource()
                    };

                    // Releasing here lets the next ScanAsync caller reach the cancel step while
                    // this scan runs; isSyncReleased keeps the finally block from releasing twice.
                    _syncRoot.Release();
                    isSyncReleased = true;

                    var parameters = DeviceScanService.DefaultParameters;
                    // Keys this method controls are stripped from the defaults and added back
                    // below only when they apply, so a default value for them never reaches the
                    // scan. For example, with Mockup empty and isFullScan false, neither \Mockup
                    // nor \FullScan is sent.
                    parameters = parameters.Where(pair => !pair.Key.Equals(@"\Mockup") && !pair.Key.Equals(@"\FullScan")
                        && !pair.Key.Equals(@"\Ethercat") && !pair.Key.Equals(@"\EtherNet/IP")
                        && !pair.Key.Equals(@"\Profinet") && !pair.Key.Equals(@"\DeviceDiscovery")).ToArray();

                    // A Mockup value beginning with "#" is treated as unset and not sent.
                    if (!string.IsNullOrWhiteSpace(Mockup) && !Mockup.StartsWith("#"))
                    {
                        parameters = parameters.Append(new KeyValuePair<string, string>(@"\Mockup", Mockup)).ToArray();
                    }

                    if (isFullScan)
                    {
                        parameters = parameters.Append(new KeyValuePair<string, string>(@"\FullScan", "true")).ToArray();
                    }

                    // Only the first selected interface is used, and only when fieldbus scanning
                    // is enabled in settings. For example, an interface with protocols Ethercat
                    // and Profinet and key K adds \Ethercat=K and \Profinet=K.
                    if (SelectedInterfaces.Count > 0 && _systemInstancesBase.SettingsManager.SupportFieldbusScan)
                    {
                        if (SelectedInterfaces[0].Protocols.Contains(@"Ethercat"))
                        {
                            parameters = parameters.Append(new KeyValuePair<string, string>(@"\Ethercat", SelectedInterfaces[0].Key)).ToArray();
                        }

                        // Unlike the other protocol checks, this match ignores case.
                        if (SelectedInterfaces[0].Protocols.Any(p => p.Equals(@"EtherNet/IP", StringComparison.OrdinalIgnoreCase)))
                        {
                            parameters = parameters.Append(new KeyValuePair<string, string>(@"\EtherNet/IP", SelectedInterfaces[0].Key)).ToArray();
                        }

                        if (SelectedInterfaces[0].Protocols.Contains(@"Profinet"))
                        {
                            parameters = parameters.Append(new KeyValuePair<string, string>(@"\Profinet", SelectedInterfaces[0].Key)).ToArray();
                        }

                        if (SelectedInterfaces[0].Protocols.Contains(@"DeviceDiscovery"))
                        {
                            parameters = parameters.Append(new KeyValuePair<string, string>(@"\DeviceDiscovery", SelectedInterfaces[0].Key)).ToArray();
                        }
                    }

                    // Subscribing just before the scan and unsubscribing in finally keeps one
                    // handler per running scan; _scanMutex ensures the previous scan has already
                    // unsubscribed.
                    _deviceScanService.DeviceFound += ScanOnDeviceFound;
                    await DeviceScanService.ScanDevicesAsync(parameters, _currentScan.TokenSource).ConfigureAwait(false);
                    lock (scannedDevices)
                    {
                        return scannedDevices.ToArray();
                    }
                }
                catch (TaskCanceledException)
                {
                    // Cancellation and other errors are logged and rethrown unchanged, so the
                    // caller sees the original exception after the finally block has cleaned up.
                    Logger.Warn("ScanAsync() was cancelled");
                    throw;
                }
                catch (Exception e)
                {
                    Logger.Warn("Error in ScanAsync", e);
                    throw;
                }
                finally
                {
                    if (tokenSource == null)
                    {
                        // Disposes only the token source this method created; a caller's source
                        // stays under the caller's control.
                        _currentScan.TokenSource.Dispose();
                    }

                    _currentScan = null;

                    _deviceScanService.DeviceFound -= ScanOnDeviceFound;
                    _scanMutex.Release();
                    Logger.Info("Released for _scanMutex in ScanAsync");
                    if (!isSyncReleased)
                    {
                        // Reached only if an exception occurred after _scanMutex was taken but
                        // before _syncRoot was released.
                        _syncRoot.Release();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Always runs a cancellable full scan with its own token source, so it returns nothing
        /// useful while scans are locked or scheduler jobs are active. Only Ethernet devices are
        /// collected and counted, but every wrapped device is passed to the caller's handler.
        /// </summary>
        public async Task<IEnumerable<Device>> ScanListAsync(Action<Device> deviceFoundHandler = null, bool cancelLastScan = false, bool isFullScan = false)
        {
            var scannedDevices = new List<Device>();

            void HandleDevices(Device device)
            {
                var d = DeviceFactory.CreateDeviceWrapper(device);
                if (d is EthernetDevice eth)
                {
                    lock (scannedDevices)
                    {
                        // check if device with the same MAC was already found. P2P scan will not run for T-Ports in loop mode, but DCP scan might find T-Port device with the same MAC first.
                        for (var i = 0; i < scannedDevices.Count; i++)
                        {
                            // Duplicates are detected by MAC; the earlier entry is removed and the
                            // newer device is added, so the list keeps at most one entry per MAC.
                            if ((scannedDevices[i] as EthernetDevice)?.MAC == eth.MAC)
                            {
                                // Only replace DCP by P2P device, not vice versa. If P2P scan device is found first the device will not be replaced in HandleDevices.
                                scannedDevices.RemoveAt(i);
                                break;
                            }
                        }

                        scannedDevices.Add(d);
                    }
                }

                deviceFoundHandler?.Invoke(d);
            }

            // The list returned by ScanAsync is ignored; the result comes from the deduplicated
            // list built by HandleDevices.
            await ScanAsync(HandleDevices, cancelLastScan, true, null, true);

            lock (scannedDevices)
            {
                // Telemetry is sent from the deduplicated list, so a device found twice under the
                // same MAC is counted once.
                TrackDeviceScanEvent(scannedDevices);
                return scannedDevices.ToArray();
            }
        }

        /// <summary>
        /// Locking is reentrant per object; see _scanLocks for how the count is kept.
        /// </summary>
        public void LockScan(object lockObject)
        {
            LockUnlockScan(() =>
            {
                if (_scanLocks.TryGetValue(lockObject, out var count))
                {
                    _scanLocks[lockObject] = count + 1;
                }
                else
                {
                    _scanLocks.Add(lockObject, 0);
                }
            });
        }

        public void UnlockScan(object lockObject)
        {
            LockUnlockScan(() =>
            {
                // Unlocking an object that was never locked, or already fully unlocked, throws and
                // leaves the counts unchanged.
                if (!_scanLocks.TryGetValue(lockObject, out var count))
                {
                    throw new InvalidOperationException($"Object '{lockObject}' is not locked!");
                }

                if (count > 0)
                {
                    _scanLocks[lockObject] = count - 1;
                }
                else
                {
                    _scanLocks.Remove(lockObject);
                }
            });
        }

        // ReSharper disable once InconsistentlySynchronizedField
        [SuppressMessage("ReSharper", "InconsistentlySynchronizedField")]
        private void LockUnlockScan(Action lockUnlockAction)
        {
            // The change is detected inside the lock but raised outside it, so PropertyChanged
            // handlers never run while _scanLocks is held.
            var changed = false;
            lock (_scanLocks)
            {
                var wasLocked = _scanLocks.Count > 0;
                lockUnlockAction();
                var isLocked = _scanLocks.Count > 0;
                // Only a change between zero and some locks counts; adding a second lock or
                // removing one of two raises nothing.
                changed = wasLocked != isLocked;
            }

            if (changed)
            {
                OnPropertyChanged(nameof(IsScanLocked));
            }
        }

        /// <summary>
        /// Sends one summary event with a total and a count per device type. For example, types A,
        /// A, B give Total_Amount=3, A_Amount=2 and B_Amount=1; an empty list sends only
        /// Total_Amount=0.
        /// </summary>
        private void TrackDeviceScanEvent(List<Device> scannedDevices)
        {
            if (scannedDevices == null)
            {
                return;
            }

            var postFix = @"_Amount";
            var parameter = new Dictionary<string, double>()
            {
                { @"Total" + postFix, scannedDevices.Count },
            };
            if (scannedDevices.Count > 0)
            {
                foreach (var name in scannedDevices.Select(x => x.DeviceType).Distinct())
                {
                    parameter.Add(name + postFix, scannedDevices.Count(c => c.DeviceType == name));
                }
            }

            _systemInstancesBase.TelemetryManager.TrackEvent(Telemetry.TelemetryNames.DeviceScan, metrics: parameter);
            TrackDeviceInfo(scannedDevices);
        }

        private void TrackDeviceInfo(List<Device> scannedDevices)
        {
            // Each element is cast to IPDevice by the foreach, and one DeviceInfo event is sent
            // per device; empty product keys report "N/A" and empty serial numbers "-".
            foreach (IPDevice device in scannedDevices)
            {
                var properties = new Dictionary<string, string>
                {
                    { @"DeviceType", device.DeviceType },
                    { @"ProductKey", string.IsNullOrWhiteSpace(device.Productkey) ? "N/A" : device.Productkey },
                    { @"SerialNumber", string.IsNullOrWhiteSpace(device.SerialNumber) ? "-" : device.SerialNumber },
                    { @"MACAddress", device.MAC },
                    { @"FirmwareVersion", device.Firmware },
                };
                _systemInstancesBase.TelemetryManager.TrackEvent(Telemetry.TelemetryNames.DeviceInfo, properties);
            }
        }

        /// <summary>
        /// Uses the scan service directly, without the scheduler and lock checks or the mutexes
        /// that ScanAsync applies, and returns null when the service finds no device.
        /// </summary>
        public async Task<Device> ScanDeviceAsync(ConnectionString address, CancellationTokenSource token)
        {
            var device = await DeviceScanService.ScanDeviceAsync(address, token);
            return device is object ? DeviceFactory.CreateDeviceWrapper(device) : null;
        }

        /// <summary>
        /// Builds the device from the component's id and connection string through the factory
        /// service and returns it wrapped, or null when no device is created.
        /// </summary>
        public async Task<Device> GetDeviceFromComponentAsync(SuiteComponent component)
        {
            var device = await DeviceFactoryService.CreateDeviceAsync(component.Id, component.ConnectionString);
            return device is object ? DeviceFactory.CreateDeviceWrapper(device) : null;
        }

        /// <summary>
        /// Completes at once when the scheduler is idle; otherwise it waits until
        /// IsDeviceJobSchedulerActive changes to false.
        /// </summary>
        public async Task WaitForSchedulerAsync()
        {
            if (IsDeviceJobSchedulerActive)
            {
                var waitForScheduler = new TaskCompletionSource<bool>();
                void PropertyChangedHandler(object sender, PropertyChangedEventArgs args)
                {
                    if (args.PropertyName != nameof(IsDeviceJobSchedulerActive))
                        return;
                    if (!IsDeviceJobSchedulerActive)
                    {
                        waitForScheduler.TrySetResult(true);
                    }
                }

                PropertyChanged += PropertyChangedHandler;
                // Checked again after subscribing because the scheduler may have become idle
                // between the first check and the subscription, and that change would otherwise be
                // missed.
                if (!IsDeviceJobSchedulerActive)
                {
                    waitForScheduler.TrySetResult(true);
                }

                await waitForScheduler.Task;
                // The handler stays subscribed until the wait completes, so each call removes only
                // its own handler.
                PropertyChanged -= PropertyChangedHandler;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Holds the running scan's token source and whether a later ScanAsync call may cancel it;
        /// _currentScan is null whenever no scan is running.
        /// </summary>
        private class ScanInfo
        {
            public CancellationTokenSource TokenSource;

            public bool CanBeCancelled;
        }
    }
}
