/*
 * Scans an ENGT gateway for its root device and its sub devices. ScanDevicesAsync and
 * ScanRootDeviceAsync each keep a single running task under _syncRoot, so callers that overlap
 * share one scan; a continuation clears the field when the task ends, so the next call scans
 * again. Each scan connects, resolves the gateway's logic address path from the connection
 * address, asks the device manager to scan it and wraps the result in EngtDeviceWrapper objects
 * that share one EngtScanSession. It waits for the wrappers to initialize before disconnecting in
 * a finally block. The full scan also rewrites the gateway's first connection string parameters.
 */
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Engt;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.EngtTopology;
using Zallevia.ToolSuite.SDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public class EngpEngtSubScanFunction : EngtFunction, ISubDeviceScan
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("EngpEngtSubScanFunction");
        /// <summary>
        /// Running scans; each is null when no scan of that kind is active.
        /// </summary>
        private Task<(EngtDeviceWrapper engtDevice, IEnumerable<EngtDeviceWrapper> subDevices)> _scanTask;
        private Task<EngtDeviceWrapper> _rootScanTask;
        /// <summary>
        /// Used only by the explicit ISubDeviceScan Connect and Disconnect members, not by the scan
        /// methods, which open their own connection.
        /// </summary>
        private IIpConnection _connection;
        private readonly object _syncRoot;

        public EngpEngtSubScanFunction(
            IDevice engtGateway,
            LibEngpEngt libEngpEngt) : base(engtGateway, libEngpEngt)
        {
            Name = "EngtSubScan";

            _syncRoot = new object();
        }

        /// <summary>
        /// Returns false, so callers relying on it skip the explicit Connect step.
        /// </summary>
        [Obsolete($"Connect/Disconnect is done in {nameof(ScanDevicesAsync)}()")]
        bool ISubDeviceScan.MustConnectBeforeScan()
        {
            return false;
        }

        [Obsolete($"Connect/Disconnect is done in {nameof(ScanDevicesAsync)}()")]
        void ISubDeviceScan.Connect()
        {
            // TaskRunner.Run is not awaited, so Connect returns before _connection is set;
            // Disconnect reads this same field.
            TaskRunner.Run(async () =>
            {
                _connection = (await ConnectAsync()).Data;

                return;
            });
        }

        [Obsolete($"Connect/Disconnect is done in {nameof(ScanDevicesAsync)}()")]
        void ISubDeviceScan.Disconnect()
        {
            TaskRunner.Run(async () =>
            {
                await DisconnectAsync(_connection);

                _connection = null;

                return;
            });
        }

        /// <summary>
        /// The interface version discards the root device and returns only the sub device wrappers.
        /// </summary>
        async Task<IEnumerable<IDevice>> ISubDeviceScan.ScanDevicesAsync(CancellationToken cancellationToken)
        {
            return (await ScanDevicesAsync(cancellationToken)).subDevices;      
        }

        /// <summary>
        /// createAllDeviceFunctions affects only sub device wrappers, since the root wrapper is
        /// always built with true. A caller that joins a running scan gets the existing task,
        /// whatever flag it passed.
        /// </summary>
        public Task<(EngtDeviceWrapper engtDevice, IEnumerable<EngtDeviceWrapper> subDevices)> ScanDevicesAsync(
            CancellationToken cancellationToken = default, bool createAllDeviceFunctions = true)
        {
            lock (_syncRoot)
            {
                if (_scanTask != null)
                {
                    return _scanTask;
                }

                // An async method runs synchronously up to its first incomplete await, so
                // ConnectAsync is started while the lock is still held.
                _scanTask = DoScanAsync(createAllDeviceFunctions);

                // The continuation runs whether the scan succeeds, faults or is canceled, so
                // results are never cached between calls.
                _scanTask.ContinueWith(t =>
                {
                    lock (_syncRoot)
                    {
                        _scanTask = null;
                    }
                });

                return _scanTask;
            }
        }

        public Task<EngtDeviceWrapper> ScanRootDeviceAsync(
            CancellationToken cancellationToken = default)
        {
            lock (_syncRoot)
            {
                if (_rootScanTask != null)
                {
                    return _rootScanTask;
                }

                _rootScanTask = DoScanRootAsync();

                _rootScanTask.ContinueWith(t =>
                {
                    lock (_syncRoot)
                    {
                        _rootScanTask = null;
                    }
                });

                return _rootScanTask;
            }
        }

        private async Task<(EngtDeviceWrapper engtDevice, IEnumerable<EngtDeviceWrapper> subDevices)> DoScanAsync(bool createAllDeviceFunctions)
        {
            // The first connection string must exist; if its value does not parse as an IP
            // address, an empty string is used, and only in log messages.
            var addressString = IPAddress.TryParse(EngtGateway.ConnectionStrings[0].Value, out var outAddress) ? outAddress.ToString() : string.Empty;

            _logger.Debug(() => $"Starting scan of address '{addressString}'");
           
            _logger.Debug(() => $"Connecting to '{addressString}'");
            var connectResult = await ConnectAsync();

            var connection = connectResult.Data;

            try
            {
                _logger.Debug(() => $"{nameof(IEngtAddressResolver<System.Net.IPEndPoint>.GetLogicAddressPath)}({connection.Address})");

                var gatewayLogicAddressPath = LibEngpEngt.AddressResolver.GetLogicAddressPath(connection.Address);

                _logger.Debug(() => $"{nameof(IEngtDeviceManager.ScanDeviceAsync)}({gatewayLogicAddressPath})");

                var scanResult = await TaskRunner.Run(async () =>
                {
                    return await LibEngpEngt.DeviceManager.ScanDeviceAsync(gatewayLogicAddressPath);
                });

                // On an unsuccessful scan the finally block still disconnects, and the method
                // returns a null root with an empty sub device array.
                if (scanResult.Successful)
                {
                    var dataArea = scanResult.Data;

                    // Only a concrete Device gets its first connection string rebuilt. The old
                    // keys are removed before adding, so repeated scans leave no duplicates. For
                    // example [AdditionalAddress=old, X=1] becomes [X=1, AdditionalAddress=<first
                    // interface TechAddress>, ShowAddress=True].
                    if (EngtGateway is Device device)
                    {
                        var connString = device.ConnectionStrings.ToList();

                        var parameters = connString[0].Parameters.Safe().ToList();

                        parameters.RemoveByKey("AdditionalAddress");
                        parameters.RemoveByKey("ShowAddress");

                        parameters.Add(new KeyValuePair<string, string>("AdditionalAddress", dataArea.Interfaces[0].TechAddress));
                        parameters.Add(new KeyValuePair<string, string>("ShowAddress", bool.TrueString));

                        // Name, type and value are copied unchanged, only the parameters are
                        // replaced, and the whole array is written back to
                        // device.ConnectionStrings.
                        var connectedParameter = new ConnectionString(connString[0].Name, connString[0].Type, connString[0].Value, parameters.ToArray());
                        connString[0] = connectedParameter;
                        device.ConnectionStrings = connString.ToArray();
                    }

                    var session = new EngtScanSession(EngtGateway, gatewayLogicAddressPath, LibEngpEngt);

                    // Sub devices come from the first interface only; a null Devices list gives an
                    // empty array. Each wrapper gets delegates that connect and disconnect through
                    // this function.
                    var subDevices = dataArea.Interfaces[0].Devices
                        ?.Select(subDevice => new EngtDeviceWrapper(
                            session,
                            subDevice,
                            async () => await ConnectAsync(),
                            async c => await DisconnectAsync(c), 
                            createAllDeviceFunctions))
                        .ToArray() ?? Array.Empty<EngtDeviceWrapper>();

                    var rootDevice = new EngtDeviceWrapper(
                        session,
                        dataArea,
                        async () => await ConnectAsync(),
                        async c => await DisconnectAsync(c), true);

                    // Waiting inside the try keeps the scan connection open until every sub device
                    // wrapper and the root wrapper have finished initializing.
                    await subDevices.WaitInitializedAsync();
                    await rootDevice.InitTask;

                    return (rootDevice, subDevices);
                }
            }
            finally
            {
                _logger.Debug(() => $"Disconnecting from '{addressString}'");
                // Runs on success, on failure and on exceptions, so the connection from
                // ConnectAsync is always passed back to DisconnectAsync.
                await DisconnectAsync(connection);

                _logger.Debug(() => $"Finished scan of address '{addressString}'");
            }

            return (null, Array.Empty<EngtDeviceWrapper>());
        }

        /// <summary>
        /// Same flow as DoScanAsync without sub devices or the connection string rewrite; it
        /// returns null when the device manager scan fails.
        /// </summary>
        private async Task<EngtDeviceWrapper> DoScanRootAsync()
        {
            var addressString = IPAddress.TryParse(EngtGateway.ConnectionStrings[0].Value, out var outAddress) ? outAddress.ToString() : string.Empty;

            _logger.Debug(() => $"Starting scan of address '{addressString}'");

            _logger.Debug(() => $"Connecting to '{addressString}'");
            var connectResult = await ConnectAsync();

            var connection = connectResult.Data;

            try
            {
                _logger.Debug(() => $"{nameof(IEngtAddressResolver<System.Net.IPEndPoint>.GetLogicAddressPath)}({connection.Address})");

                var gatewayLogicAddressPath = LibEngpEngt.AddressResolver.GetLogicAddressPath(connection.Address);

                _logger.Debug(() => $"{nameof(IEngtDeviceManager.ScanDeviceAsync)}({gatewayLogicAddressPath})");

                var scanResult = await TaskRunner.Run(async () =>
                {
                    return await LibEngpEngt.DeviceManager.ScanDeviceAsync(gatewayLogicAddressPath);
                });

                if (scanResult.Successful)
                {
                    var dataArea = scanResult.Data;

                    var session = new EngtScanSession(EngtGateway, gatewayLogicAddressPath, LibEngpEngt);

                    var rootDevice = new EngtDeviceWrapper(
                        session,
                        dataArea,
                        async () => await ConnectAsync(),
                        async c => await DisconnectAsync(c),
                        true);

                    await rootDevice.InitTask;

                    return rootDevice;
                }
            }
            finally
            {
                _logger.Debug(() => $"Disconnecting from '{addressString}'");
                await DisconnectAsync(connection);
                _logger.Debug(() => $"Finished scan of address '{addressString}'");
            }

            return null;
        }
    }
}
