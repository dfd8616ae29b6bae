/*
 * Routes device scans to one of several scan services, chosen by keys in the options. It
 * republishes each found device and each cyclic diagnosis state change as events. All event
 * handlers run through one shared SynchronizedTaskRunner, and a full scan awaits the task of the
 * last queued device event before it completes. A scan of a single address goes to the inner scan
 * and can narrow the result to a sub-device. Dispose detaches this service from the inner scan's
 * diagnosis event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Connection.Contract.Scan;
using Zallevia.DeviceServices;
using Zallevia.FunctionTool.DeviceServices.Ethercat;
using Zallevia.FunctionTool.DeviceServices.EthernetIp;
using Zallevia.FunctionTool.DeviceServices.Mockup;
using Zallevia.FunctionTool.DeviceServices.Profinet;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;

namespace Zallevia.FunctionTool.DeviceServices
{
    internal class DeviceScanService : ServiceBase, IDeviceScanService, IDisposable
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(DeviceScanService));

        private readonly IEthercatScanService _ethercatScanService;
        private readonly IEthernetIpScanService _ethernetIpScanService;
        private readonly IProfinetScanService _profinetScanService;
        private readonly ScanDeviceService _innerDeviceScan;
        private readonly MockupDeviceScan _mockupDeviceScan;
        /// <summary>
        /// The lambda logs any exception reported by the runner as a warning instead of passing it
        /// to the caller.
        /// </summary>
        private readonly SynchronizedTaskRunner _eventRunner = new SynchronizedTaskRunner(ex => _logger.Warn(ex.Message, ex), null,
            TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);

        public DeviceScanService(ScanDeviceService innerDeviceScan, IEthercatScanService ethercatScanService,
            IEthernetIpScanService ethernetIpScanService, IProfinetScanService profinetScanService)
        {
            _innerDeviceScan = innerDeviceScan;
            _mockupDeviceScan = new MockupDeviceScan();
            _innerDeviceScan.DiagnosisStateChanged += InnerDeviceScanOnDiagnosisStateChanged;
            _ethercatScanService = ethercatScanService;
            _ethernetIpScanService = ethernetIpScanService;
            _profinetScanService = profinetScanService;
        }

        private void InnerDeviceScanOnDiagnosisStateChanged(object sender, CyclicDiagnosisStateChangedEventArgs e)
        {
            // Sent through the same runner as device events, so diagnosis notifications are queued
            // alongside them.
            _eventRunner.Run(() => CyclicDiagnosisStateChanged?.Invoke(sender, e));
        }

        public event EventHandler<DeviceEventArgs> DeviceFound;
        public event EventHandler<CyclicDiagnosisStateChangedEventArgs> CyclicDiagnosisStateChanged;

        public KeyValuePair<string, string>[] DefaultParameters => _innerDeviceScan.DefaultParameters;

        public async Task ScanDevicesAsync(KeyValuePair<string, string>[] options, CancellationTokenSource source)
        {
            // Starts as a completed task, so a scan that finds nothing has nothing to wait for;
            // each found device overwrites it with the newest queued event task.
            var lastEventTask = Task.CompletedTask;
            // Only the first key that matches, in this order, is used: Mockup, then Ethercat, then
            // EtherNet/IP, then Profinet, else the inner scan. Mockup is matched case-sensitively
            // and the others ignore case, so "\ethercat" selects EtherCAT while "\mockup" falls
            // through.
            if (options.Any(pair => pair.Key.Equals(@"\Mockup")))
            {
                await _mockupDeviceScan.ScanDevicesAsync(options, device => lastEventTask = _eventRunner.Run(d =>
                {
                    RaiseNotify("OnDeviceFound", d);
                    DeviceFound?.Invoke(this, new DeviceEventArgs((IDevice)d));
                }, device), source.Token);
            }
            else if (options.Any(pair => pair.Key.Equals(@"\Ethercat", StringComparison.OrdinalIgnoreCase)))
            {
                // The protocol services receive only the value string of the matching option, not
                // the whole option array.
                await _ethercatScanService.ScanDevicesAsync(options
                    .First(pair => pair.Key.Equals(@"\Ethercat", StringComparison.OrdinalIgnoreCase)).Value,
                    device => lastEventTask = _eventRunner.Run(d =>
                    {
                        RaiseNotify("OnDeviceFound", d);
                        DeviceFound?.Invoke(this, new DeviceEventArgs((IDevice)d));
                    }, device), source.Token);
            }
            else if (options.Any(pair => pair.Key.Equals(@"\EtherNet/IP", StringComparison.OrdinalIgnoreCase)))
            {
                await _ethernetIpScanService.ScanDevicesAsync(options
                    .First(pair => pair.Key.Equals(@"\EtherNet/IP", StringComparison.OrdinalIgnoreCase)).Value,
                    device => lastEventTask = _eventRunner.Run(d =>
                    {
                        RaiseNotify("OnDeviceFound", d);
                        DeviceFound?.Invoke(this, new DeviceEventArgs((IDevice)d));
                    }, device), source.Token);
            }
            else if (options.Any(pair => pair.Key.Equals(@"\Profinet", StringComparison.OrdinalIgnoreCase)))
            {
                await _profinetScanService.ScanDevicesAsync(options
                        .First(pair => pair.Key.Equals(@"\Profinet", StringComparison.OrdinalIgnoreCase)).Value,
                    device => lastEventTask = _eventRunner.Run(d =>
                    {
                        RaiseNotify("OnDeviceFound", d);
                        DeviceFound?.Invoke(this, new DeviceEventArgs((IDevice)d));
                    }, device), source.Token);
            }
            else
            {
                await _innerDeviceScan.ScanDevicesAsync(options,
                    device => lastEventTask = _eventRunner.Run(d =>
                    {
                        RaiseNotify("OnDeviceFound", d);
                        DeviceFound?.Invoke(this, new DeviceEventArgs((IDevice)d));
                    }, device), source.Token);
            }
            // Keeps the returned task from completing while the last device notification is still
            // pending.
            await lastEventTask;
        }

        public async Task<IDevice> ScanDeviceAsync(ConnectionString address, CancellationTokenSource source)
        {
            var device = await _innerDeviceScan.ScanDeviceAsync(address, source.Token);
            if (device == null)
                return null;

            RaiseNotify("OnDeviceFound", device);

            var parameters = address.Parameters.Safe();
            // A missing key yields a default pair whose Value is null, so null here means no
            // sub-device was requested.
            string additionalAddress = parameters.FirstOrDefault(k => k.Key == "AdditionalAddress").Value;

            if (additionalAddress == null)
            {
                return device;
            }

            // A device without sub-device scan support is returned itself, even though an
            // additional address was requested.
            var scanFunction = device.GetDeviceFunction<ISubDeviceScan>();
            if (scanFunction == null)
            {
                return device;
            }

            var devices = await scanFunction.ScanDevicesAsync(source.Token);
            // Picks the first sub-device with any connection string whose AdditionalAddress equals
            // the requested one, or null if none matches.
            var subDevice = devices.FirstOrDefault(s => s.ConnectionStrings.Any(c => c.Parameters.Safe().FirstOrDefault(p => p.Key == "AdditionalAddress").Value == additionalAddress));

            // The parent was already notified above; this notifies with the sub-device, which may
            // be null, and returns it.
            RaiseNotify("OnDeviceFound", subDevice);
            return subDevice;
        }

        public Task<CyclicDiagnosisState> GetCurrentCyclicDiagnosisState()
        {
            // Reads the inner flag synchronously and wraps it in a completed task.
            return Task.FromResult(_innerDeviceScan.IsCyclicDiagnoseEnabled ? CyclicDiagnosisState.Enabled : CyclicDiagnosisState.Disabled);
        }

        public Task<bool> EnableCyclicDiagnosis()
        {
            // Reports true whenever the inner call returns without throwing.
            _innerDeviceScan.EnableCyclicDiagnose();
            return Task.FromResult(true);
        }

        public Task<bool> DisableCyclicDiagnosis()
        {
            _innerDeviceScan.DisableCyclicDiagnose();
            return Task.FromResult(true);
        }

        public void Dispose()
        {
            // Only the diagnosis handler is detached; the scan services passed in are not disposed
            // here.
            _innerDeviceScan.DiagnosisStateChanged -= InnerDeviceScanOnDiagnosisStateChanged;
        }
    }
}
