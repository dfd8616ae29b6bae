using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Scan;
using Zallevia.SuiteFundamentals.DiagnosticsAndTracing;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.DeviceServices
{
    /// <summary>
    /// Runs device scans one at a time and collects the devices each scan reports.
    /// </summary>
    public class DeviceServicesManager : IDeviceServicesManager
    {
        private readonly SystemInstances _systemInstances;
        private IDeviceScanService _deviceScanService;
        private readonly MutexSlim _scanMutex = new MutexSlim();
        private readonly object _syncRoot = new object();
        private readonly SemaphoreSlim _scanGate = new SemaphoreSlim(1, 1);
        private (CancellationTokenSource cts, bool canBeCanceled) _currentScan = (null, false);

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceServicesManager"/> class.
        /// </summary>
        /// <param name="systemInstances">The system instances.</param>
        public DeviceServicesManager(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
        }

        /// <summary>
        /// Gets the device scan service.
        /// </summary>
        /// <value>
        /// The device scan service.
        /// </value>
        private IDeviceScanService DeviceScanService
        {
            get
            {
                // The service is looked up once and cached, and the lookup blocks until it
                // finishes. If no service is found the field stays null, so the next access looks
                // it up again.
                if (_deviceScanService == null)
                {
                    var tokens = _systemInstances.ServiceLocator?
                                .GetServiceTokensAsync<IDeviceScanService>()
                                .ResultEx();
                    
                    _deviceScanService = tokens?.FirstOrDefault()?.Service;
                }

                return _deviceScanService;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the DeviceScanService is availiable
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is device scan availiable]; otherwise, <c>false</c>.
        /// </value>
        public bool IsDeviceScanAvailiable => DeviceScanService != null;

        /// <summary>
        /// Scans for devices asynchronous.
        /// </summary>
        /// <param name="deviceFoundHandler">Handler for newly found devices</param>
        /// <param name="cancelLastScan">Cancel the last scan before starting a new one</param>
        /// <param name="canBeCancelled">If set to true, this scan can be cancelled by the next shortly after calling.</param>
        /// <returns>List of all devices which were found</returns>
        public Task<IEnumerable<IDevice>> ScanAsync(Action<IDevice> deviceFoundHandler = null, bool cancelLastScan = false, bool canBeCancelled = true)
        {
            if (IsDeviceScanAvailiable == false)
            {
                return Task.FromResult<IEnumerable<IDevice>>(null);
            }

            // The gate is entered here and released inside the queued work, once the new scan's
            // token source is stored. This keeps a later call from cancelling the old token source
            // after this scan has been queued behind it.
            _scanGate.Wait();

            // Only a scan started with canBeCancelled set to true can be cancelled by a later
            // call.
            lock (_syncRoot)
            {
                if (cancelLastScan && _currentScan.canBeCanceled)
                {
                    _currentScan.cts?.Cancel();
                }
            }

            return _scanMutex.RunAsync(async () =>
            {
                lock (_syncRoot)
                {
                    _currentScan = (new CancellationTokenSource(), canBeCancelled);
                }

                // Release here matches the Wait above; the gate is not tied to a thread.
                _scanGate.Release();

                var scannedDevices = new List<IDevice>();

                try
                {
                    var parameters = DeviceScanService.DefaultParameters;

                    lock (_syncRoot)
                    {
                        // The handler is added inside the lock and removed in the finally block,
                        // so each scan adds exactly one handler and removes it again.
                        _deviceScanService.DeviceFound += OnDeviceFound;
                    }

                    // Runs one scan at a time under _scanMutex, so _currentScan always refers to
                    // the scan that is running.
                    await DeviceScanService.ScanDevicesAsync(parameters, _currentScan.cts);

                }
                finally
                {
                    lock (_syncRoot)
                    {
                        // The token source is disposed and set to null under the lock, so a later
                        // cancel request finds null and skips Cancel through the ?. operator.
                        _currentScan.cts.Dispose();
                        _currentScan.cts = null;
                        _deviceScanService.DeviceFound -= OnDeviceFound;
                    }
                }

                // Devices are reported on the service's threads, so the list is guarded by its own
                // lock both when adding and when copying it.
                lock (scannedDevices)
                {
                    return scannedDevices.ToArray();
                }

                void OnDeviceFound(object sender, DeviceEventArgs args)
                {
                    lock (scannedDevices)
                    {
                        scannedDevices.Add(args.Device);
                    }

                    deviceFoundHandler?.Invoke(args.Device);
                }
            });
        }

        /// <summary>
        /// Scans for devices asynchronous.
        /// </summary>
        /// <param name="deviceFoundHandler">Handler for newly found devices</param>
        /// <param name="cancelLastScan">Cancel the last scan before starting a new one</param>
        /// <returns>List of all devices which were found.</returns>
        public async Task<IEnumerable<DeviceWrapper>> ScanAsync(Action<DeviceWrapper> deviceFoundHandler = null, bool cancelLastScan = false)
        {
            // Wraps the raw scan and removes duplicates by MAC address, keeping the latest report
            // for each device.
            var scannedDevices = new List<DeviceWrapper>();

            await ScanAsync(device =>
             {
                 var devWrapper = new DeviceWrapper(device, _systemInstances);
                 lock (scannedDevices)
                 {
                     for (int i = 0; i < scannedDevices.Count; i++)
                     {
                         // A device seen again replaces its earlier entry and moves to the end, so
                         // each MAC appears at most once. Example: reports A, B, A give B, A.
                         if (scannedDevices[i].MAC == devWrapper.MAC)
                         {
                             scannedDevices.RemoveAt(i);
                             break;
                         }
                     }

                     scannedDevices.Add(devWrapper);
                 }

                 deviceFoundHandler?.Invoke(devWrapper);
             }, cancelLastScan);

            lock (scannedDevices)
            {
                return scannedDevices.ToArray(); // return a copy
            }
        }
    }
}
