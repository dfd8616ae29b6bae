/*
 * Scans for sub-devices through an ENGT gateway. ScanDevicesAsync connects if needed, resolves the
 * gateway's logic address path and asks the device manager to scan it. It then refreshes the
 * gateway's ENGT connection strings from the result. Each device on the first interface is wrapped
 * in an EngtDeviceWrapper, and its firmware version is stamped into its ENGT connection strings. A
 * connection opened by the scan is closed again afterwards, while one already open is left open.
 * Connect and Disconnect are blocking wrappers over the base class's async calls.
 */
using Zallevia.Common.Contract.Log;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices;
using Zallevia.Engp.Engt;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.EngtTopology;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices
{
    public class EngpEngtSubScanFunction : EngtFunction, ISubDeviceScan
    {
        private static readonly ILogAdapter _logger =
            LogInstances.Manager.GetLogger(nameof(EngpEngtSubScanFunction));

        public EngpEngtSubScanFunction(IDevice engtGateway, LibEngpEngt libEngpEngt) : base(engtGateway, libEngpEngt)
        {
            Name = "EngtSubScan";
        }

        /// <summary>
        /// Connecting before the scan is not required, because ScanDevicesAsync connects and disconnects itself.
        /// </summary>
        /// <returns>False</returns>
        [Obsolete("Connect/Disconnect is done in ScanDevicesAsync()")]
        public bool MustConnectBeforeScan()
        {
            return false;
        }

        /// <summary>
        /// Connects to the gateway and waits for the connection to complete.
        /// </summary>
        public void Connect()
        {
            // This call blocks the caller until ConnectAsync completes, and the connect result
            // itself is discarded.
            TaskRunner.Run(() => ConnectAsync().Wait()).Wait();
        }

        /// <summary>
        /// Disconnects from the gateway and waits for the disconnection to complete.
        /// </summary>
        public void Disconnect()
        {
            TaskRunner.Run(() => DisconnectAsync().Wait()).Wait();
        }

        public Task<IEnumerable<IDevice>> ScanDevicesAsync(CancellationToken cancellationToken)
        {
            return TaskRunner.Run(async () =>
            {
                // The address string is used only in log messages and stays empty when the first
                // connection string is not an IP address. That first connection string must exist.
                string addressString = "";
                if (IPAddress.TryParse(EngtGateway.ConnectionStrings[0].Value, out var ipAddr))
                {
                    addressString = ipAddr.ToString();
                }

                _logger.Debug(() => $"Starting scan of address '{addressString}'");

                bool disconnect = false;
                try
                {
                    if (!IsConnected)
                    {
                        _logger.Debug(() => $"Connecting to '{addressString}'");
                        var res = await ConnectAsync();
                        // Only a successful connect made here marks the connection for closing, so
                        // a connection that existed before the scan survives it.
                        disconnect = res.Successful;
                    }

                    // The state is checked again because the connect attempt above may have
                    // failed, in which case the scan returns an empty sequence.
                    if (IsConnected)
                    {
                        _logger.Debug(() => $"GetLogicAddressPath({Connection.Address})");
                        var gatewayLogicAddressPath = LibEngpEngt.AddressResolver.GetLogicAddressPath(Connection.Address);

                        _logger.Debug(() => $"ScanDeviceAsync({gatewayLogicAddressPath})");
                        var ret = await LibEngpEngt.DeviceManager.ScanDeviceAsync(gatewayLogicAddressPath);
                        if (ret.Successful)
                        {
                            var engtDevice = ret.Data;
                            if (EngtGateway is DeviceBase gateway)
                            {
                                // All of the gateway's ENGT-typed connection strings are replaced
                                // with ones built from the fresh scan result, and all other types
                                // are kept.
                                var cs = gateway.ConnectionStrings.Where(c => c.Type != "Engt").ToList();
                                cs.AddRange(ExtensionMethods.GetConnectionStrings(engtDevice, null));
                                gateway.ConnectionStrings = cs.ToArray();
                            }

                            // Only the first interface's devices are wrapped, and a null device
                            // list yields an empty result instead of an exception.
                            var subDevices = engtDevice.Interfaces[0].Devices
                                ?.Select(j =>
                                    new EngtDeviceWrapper(EngtGateway, gatewayLogicAddressPath, j, LibEngpEngt))
                                .ToList() ?? new List<EngtDeviceWrapper>();

                            if (subDevices.Count > 0)
                            {
                                foreach (var subDevice in subDevices)
                                {
                                    // Firmware versions are queried one device at a time, in
                                    // order, and a blank version leaves that device's connection
                                    // strings unchanged.
                                    var fwVersion =
                                        await subDevice.EngtDevice.GetFirmwareVersionAsync(EngtGateway, LibEngpEngt);
                                    if (!string.IsNullOrWhiteSpace(fwVersion))
                                    {
                                        var cs2 = subDevice.ConnectionStrings;
                                        for (var i = 0; i < cs2.Length; i++)
                                        {
                                            var cs = cs2[i];
                                            if (cs.Type == "Engt")
                                            {
                                                // SetParameters returns a value that is stored back
                                                // into the array, so each ENGT entry gains an
                                                // AppVersion parameter.
                                                cs2[i] = cs.SetParameters(new KeyValuePair<string, string>("AppVersion", fwVersion));
                                            }
                                        }
                                        // The array is assigned back through the property so the
                                        // wrapper holds the updated entries.
                                        subDevice.ConnectionStrings = cs2;
                                    }
                                }
                            }

                            return subDevices;
                        }
                    }
                }
                finally
                {
                    // This block runs even when scanning throws, so a connection opened above is
                    // closed on every path.
                    if (disconnect)
                    {
                        _logger.Debug(() => $"Disconnecting from '{addressString}'");
                        await DisconnectAsync();
                    }

                    _logger.Debug(() => $"Finished scan of address '{addressString}'");
                }

                return Enumerable.Empty<IDevice>();
            }, cancellationToken);
        }
    }
}
