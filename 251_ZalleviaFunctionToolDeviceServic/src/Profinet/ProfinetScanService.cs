/*
 * Runs a Profinet discovery on one named adapter and turns each device that answers into an
 * IDevice. The wrapper is bound to the adapter, a scan runs for 3500 ms, and for each slave the
 * callback reads part number and RTE configuration over EngP, builds one Profinet connection
 * string with descriptive parameters, attaches a settings function and passes the device to the
 * handler. Scan errors are logged and swallowed, so the returned task completes normally after a
 * failed scan.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices;
using Zallevia.Profinet.DotNet;
using log4net;

namespace Zallevia.FunctionTool.DeviceServices.Profinet
{
    internal class ProfinetScanService : IProfinetScanService
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ProfinetScanService));

        private const int TimeoutInMs = 3500;

        private readonly IProfinetServiceWrapper _profinetServiceWrapper;
        
        public ProfinetScanService(IProfinetServiceWrapper profinetServiceWrapper)
        {
            _profinetServiceWrapper = profinetServiceWrapper;
        }

        public async Task ScanDevicesAsync(string networkDeviceName, Action<IDevice> deviceFoundHandler,
            CancellationToken cancellationToken)
        {
            // Init sits outside the try, so an adapter that can't be opened throws to the caller
            // instead of being logged.
            _profinetServiceWrapper.Init(networkDeviceName);

            try
            {
                await _profinetServiceWrapper.ScanAsync(TimeoutInMs, cancellationToken, slave =>
                {
                    // The callback waits synchronously for the EngP read; an unreachable device or
                    // a failed exchange yields the passed defaults, 1234567 and 0, instead of an
                    // exception.
                    var engPData = _profinetServiceWrapper.GetEngPDataAsync(slave, 1234567, 0, cancellationToken).Result;
                    int partnumber = engPData.partnumber;
                    int rteConfiguration = engPData.rteConfiguration;

                    var description = new StringBuilder();
                    var additionalConnectionParameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>("DeviceName", slave.Name),
                        new KeyValuePair<string, string>("DeviceType", slave.Vendor),
                        new KeyValuePair<string, string>("Partnumber", partnumber.ToString()),
                        new KeyValuePair<string, string>("ProtocolName", "Profinet,Ethernet"),
                    };
                    // Its ToString form is what ProfinetCommunicationSettingsFunction later parses
                    // back with Enum.TryParse.
                    var fieldBusType = FieldbusTypeUtils.GetFieldBusTypeFromRteConfiguration(rteConfiguration);

                    additionalConnectionParameters.Add(new KeyValuePair<string, string>("FieldbusType", fieldBusType.ToString()));
                    additionalConnectionParameters.Add(new KeyValuePair<string, string>("DHCP", slave.Dhcp.ToString()));
                    additionalConnectionParameters.Add(new KeyValuePair<string, string>("Subnetmask", slave.SubnetMask.ToString()));
                    additionalConnectionParameters.Add(new KeyValuePair<string, string>("Gateway", slave.Gateway.ToString()));

                    // Each parameter so far becomes one tab-separated line, for example
                    // "DeviceName:\tnode1\n", followed by the address line.
                    foreach (var entry in additionalConnectionParameters)
                    {
                        description.Append(entry.Key).Append(":\t").Append(entry.Value).Append("\n");
                    }
                    description.Append("Address:").Append("\t").Append(slave.Address).Append("\n");

                    // These are added after the description is built, so they appear only as
                    // parameters, not in the description text.
                    additionalConnectionParameters.AddRange(new[]
                    {
                        new KeyValuePair<string, string>("DeviceDescription", description.ToString()),
                        new KeyValuePair<string, string>("NetworkDeviceName", networkDeviceName),
                        new KeyValuePair<string, string>("IpAddressConfigPossibility", 
                            bool.TrueString),
                        new KeyValuePair<string, string>("IsDeviceNameSettingPossible", 
                            bool.TrueString),
                        new KeyValuePair<string, string>("MAC", slave.MacAddress.ToString())
                    });
                    
                    // The connection string value holds the slave address, which the settings
                    // function reads back as the IP address to write.
                    var device = new Device
                    {
                        Name = slave.Name,
                        Type = slave.Vendor,
                        ConnectionStrings = new[]
                        {
                            new ConnectionString(
                                name: "Profinet",
                                type: "Profinet",
                                value: slave.Address.ToString(),
                                parameters: additionalConnectionParameters.ToArray()),
                        },
                    };
                    device.SetAdditionalInformation("Partnumber", partnumber.ToString());

                    // The function keeps this wrapper and slave, so later settings writes go
                    // through the same adapter binding.
                    device.AddDeviceFunction(new ProfinetCommunicationSettingsFunction(_profinetServiceWrapper, slave));

                    deviceFoundHandler(device);
                });
            }
            catch (Exception ex)
            {
                _logger.Error("Error during Profinet scan!", ex);
            }
        }
    }
}
