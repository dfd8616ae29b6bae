/*
 * Discovers EtherNet/IP devices on a named network device and turns each one into an IDevice for a
 * callback supplied by the caller. ScanDevicesAsync subscribes a local handler to the wrapper's
 * IdentityDiscovered event, runs the listing with a fixed timeout, and waits for the per-device
 * tasks the handler started. Each task opens a session at the identity's IP address, reads its
 * network settings, reads more specific values for CMMT and EMCT types, builds the device with
 * ScanCallback and closes the session. Every device built carries an
 * EthernetIpCommunicationSettingsFunction that shares the same wrapper.
 */
using Zallevia.EthernetIp;
using Zallevia.EthernetIp.Encapsulation;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices.EthernetIp
{
    class EthernetIpScanService : IEthernetIpScanService
    {
        /// <summary>
        /// Timeout in milliseconds passed to the listing call.
        /// </summary>
        private const int TimeoutInMs = 3500;
        private static readonly ILog _logger = LogManager.GetLogger(typeof(EthernetIpScanService));
        private readonly IEthernetIpServiceWrapper _ethernetIpServiceWrapper;

        public EthernetIpScanService(IEthernetIpServiceWrapper ethernetIpServiceWrapper)
        {
            _ethernetIpServiceWrapper = ethernetIpServiceWrapper;
        }

        #region IDeviceScan
        /// <summary>
        /// deviceFoundHandler is called once for each discovered identity whose reads succeed, from
        /// that identity's task rather than from the listing.
        /// </summary>
        public async Task ScanDevicesAsync(string networkDeviceName, Action<IDevice> deviceFoundHandler, CancellationToken cancellationToken)
        {
            List<Task> deviceTasks = new List<Task>();

            // A local function can capture deviceTasks and the scan arguments, and can be removed
            // from the event again by name.
            void ethernetIpIdentityDiscoveredHandler(object sender, CipIdentityItemEventArgs e)
            {
                // Only starts the device work; the task is stored so the scan does not finish
                // before that device's reads do.
                deviceTasks.Add(ProcessEthernetIpDeviceAsync(e.Item, networkDeviceName, deviceFoundHandler));
            }

            _ethernetIpServiceWrapper.IdentityDiscovered += ethernetIpIdentityDiscoveredHandler;
            try
            {
                // Identities raised during this call add tasks; only those present once it returns
                // are awaited.
                await _ethernetIpServiceWrapper.ListDevicesAsync(networkDeviceName, cancellationToken, TimeoutInMs);
                // If any device task fails, WhenAll rethrows its exception here and the scan logs
                // and rethrows it.
                await Task.WhenAll(deviceTasks);

            }
            catch (Exception exception)
            {
                _logger.Error("Error during EthernetIp scan.", exception);
                throw;
            }
            finally
            {
                // Unsubscribed on every path so later scans on the same wrapper do not also fire
                // this handler.
                _ethernetIpServiceWrapper.IdentityDiscovered -= ethernetIpIdentityDiscoveredHandler;
            }
        }

        private async Task ProcessEthernetIpDeviceAsync(CipIdentityItem ethernetIpItem, string networkDeviceName, Action<IDevice> deviceFoundHandler)
        {
            // One session per discovered device, closed in the finally whether or not the reads
            // succeed.
            string sessionKey = await _ethernetIpServiceWrapper.RegisterSessionAsync(ethernetIpItem.GetIpAddress());
            try
            {
                // Generic EtherNet/IP device
                string deviceName = ethernetIpItem.ProductName1;
                string deviceType = ethernetIpItem.ProductName1;
                int partNum = ethernetIpItem.ProductCode1;
                string macAddress = ethernetIpItem.GetPseudoMacAddress();
                // Fieldbus defaults to Ethernet and is only read from the device for types
                // containing -MP-.
                string rteConfiguration = FieldbusType.Ethernet.ToString();
                bool dhcpEnabled = await _ethernetIpServiceWrapper.ReadDhcpEnabledAsync(sessionKey);
                string ipAddress = await _ethernetIpServiceWrapper.ReadIpAddressAsync(sessionKey);
                string subnetMask = await _ethernetIpServiceWrapper.ReadSubnetMaskAsync(sessionKey);
                string gateway = await _ethernetIpServiceWrapper.ReadGatewayAsync(sessionKey);

                // Something from PSS more suitable values...
                if (deviceType.StartsWith("CMMT") || deviceType.StartsWith("EMCT"))
                {
                    deviceName = await _ethernetIpServiceWrapper.ReadDeviceNameAsync(sessionKey);
                    deviceType = await _ethernetIpServiceWrapper.ReadDeviceTypeAsync(sessionKey);
                    partNum = await _ethernetIpServiceWrapper.ReadPartnumberAsync(sessionKey);
                    macAddress = await _ethernetIpServiceWrapper.ReadMacAddressAsync(sessionKey);
                    if (deviceType.Contains("-MP-"))
                    {
                        rteConfiguration = (await _ethernetIpServiceWrapper.ReadRteConfigurationAsync(sessionKey)).ToString();
                    }
                }

                // The callback runs while the session is still open, before the finally
                // unregisters it.
                deviceFoundHandler.Invoke(ScanCallback(
                       deviceName,
                       deviceType,
                       partNum,
                       dhcpEnabled,
                       ipAddress,
                       subnetMask,
                       gateway,
                       rteConfiguration,
                       macAddress,
                       networkDeviceName
                      ));
            }
            finally
            {
                await _ethernetIpServiceWrapper.UnregisterSessionAsync(sessionKey);
            }
        }

        /// <summary>
        /// Builds the connection string whose parameters EthernetIpCommunicationSettingsFunction
        /// later reads by the same keys; DHCP is stored as bool.ToString(), "True" or "False",
        /// which that function parses back.
        /// </summary>
        private IDevice ScanCallback(string deviceName, string deviceType, int partnumber, bool dhcpEnabled, string ipAddress, string subnetMask, string gateway, string rteConfiguration, string macAddress, string networkDevice)
        {
            var deviceDescriptionBuilder = new StringBuilder();

            var connectionStringParameters = new List<KeyValuePair<string, string>>()
                {
                    new KeyValuePair<string, string>("DeviceName", deviceName),
                    new KeyValuePair<string, string>("DeviceType", deviceType),
                    new KeyValuePair<string, string>("Partnumber", partnumber.ToString()),
                    new KeyValuePair<string, string>("ProtocolName", deviceType.Contains("-MP-") ? "EtherNet/IP,Profinet,Ethercat" : "EtherNet/IP"),
                    new KeyValuePair<string, string>("FieldbusType", rteConfiguration),
                    new KeyValuePair<string, string>("DHCP", dhcpEnabled.ToString()),
                    new KeyValuePair<string, string>("Subnetmask", subnetMask),
                    new KeyValuePair<string, string>("Gateway", gateway)
                };

            // The description lists only these eight parameters, one "Key:\tValue\n" line each,
            // for example "DHCP:\tFalse\n", followed by the address line.
            foreach (var param in connectionStringParameters)
            {
                _ = deviceDescriptionBuilder.Append(param.Key).Append(":\t").Append(param.Value).Append("\n");

            }
            _ = deviceDescriptionBuilder.Append("Address:").Append("\t").Append(ipAddress).Append("\n");

            // Added after the description is built, so these entries do not appear in it; name
            // setting is flagged only for the CMMT prefix, not EMCT, while IP configuration is
            // always flagged possible.
            connectionStringParameters.AddRange(new KeyValuePair<string, string>[]
                {
                    new KeyValuePair<string, string>("DeviceDescription", deviceDescriptionBuilder.ToString()),
                    new KeyValuePair<string, string>("NetworkDeviceName", networkDevice),
                    new KeyValuePair<string, string>("IpAddressConfigPossibility", "True"),
                    new KeyValuePair<string, string>("IsDeviceNameSettingPossible", deviceType.StartsWith("CMMT") ? "True" : "False"),
                    new KeyValuePair<string, string>("MAC", macAddress)
                });

            // The connection string's Value is the IP address, which the settings function uses to
            // register its first session.
            var connectionString = new ConnectionString(
                "EtherNet/IP",
                "EtherNet/IP",
                ipAddress,
                connectionStringParameters.ToArray())
            ;
            // Exactly one connection string, which the settings function reads as
            // ConnectionStrings[0].
            Device device = new Device()
            {
                Name = deviceName,
                Type = deviceType,
                ConnectionStrings = new[] { connectionString }
            };

            device.SetAdditionalInformation("Partnumber", partnumber.ToString());
            // The function holds the device built here and the service's wrapper.
            device.AddDeviceFunction(new EthernetIpCommunicationSettingsFunction(_ethernetIpServiceWrapper, device));

            return device;
        }
        #endregion
    }
}
