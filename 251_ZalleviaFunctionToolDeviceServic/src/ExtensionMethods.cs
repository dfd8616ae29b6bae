using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices;
using Zallevia.Engp.Engt;
using Zallevia.Engp.Workflows;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.EngtTopology;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.FunctionTool.DeviceServices
{
    /// <summary>
    /// Contains the extension methods for the Device Services.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// The name of the scan setting that gives the port gateways are reached on for ENGT.
        /// </summary>
        public const string EngtPortSetting = "Engt.Port";

        /// <summary>
        /// The port gateways are reached on for ENGT: the scan setting "Engt.Port", 7508 (the ENGT TCP port) when it is
        /// not set.
        /// </summary>
        public static int EngtPort => GetIntSetting(EngtPortSetting, Zallevia.Engt.Contract.Connection.Ports.EngtTcpPort);

        /// <summary>
        /// The value of an integer scan setting, registered with its default on first use.
        /// </summary>
        internal static int GetIntSetting(string key, int defaultValue)
        {
            lock (typeof(Zallevia.Sys.Persistance.Settings))
            {
                if (!Zallevia.Sys.Persistance.Settings.Contains(key))
                    Zallevia.Sys.Persistance.Settings.Add(new Zallevia.Sys.Persistance.Setting(key, typeof(int)) { DefaultValue = defaultValue });
            }
            return Zallevia.Sys.Persistance.Settings.Get(key).GetIntValue();
        }

        /// <summary>
        /// Gets the connection strings.
        /// </summary>
        /// <param name="engtDevice">The engt device.</param>
        /// <param name="engtGateway">The engt gateway.</param>
        /// <param name="firmwareVersion">The firmware version.</param>
        /// <param name="moduleCode">The module code.</param>
        /// <param name="hwRevision">The hardware revision.</param>
        /// <param name="applicationTag">The application tag.</param>
        /// <returns>The connection strings for engt devices</returns>
        public static IEnumerable<ConnectionString> GetConnectionStrings(this EngtDevice engtDevice, IDevice engtGateway, string firmwareVersion, uint? moduleCode, uint? hwRevision, string applicationTag)
        {
            // One connection string is produced per interface, in interface order. The sequence is
            // lazy, so everything below runs again on each enumeration.
            return engtDevice.Interfaces.Select((iface, i) =>
            {
                // Every result reuses the name, type and value of the gateway's first connection
                // string and differs only in its parameters. An empty list throws here when
                // enumerated.
                var originalConnectionString = engtGateway.ConnectionStrings[0];

                var parameters = new List<KeyValuePair<string, string>>();
                parameters.Add(new KeyValuePair<string, string>("InterfaceId", iface.InterfaceId.ToString()));
                parameters.Add(new KeyValuePair<string, string>("LogicAddress", iface.LogicAddress.ToString()));
                parameters.Add(new KeyValuePair<string, string>("TechnologyType", iface.TechnologyType.ToString()));
                parameters.Add(new KeyValuePair<string, string>("AdditionalAddress", iface.TechAddress));
                // The full multi-line summary is rebuilt for each interface, but it always
                // describes the device's first interface, not the current one.
                parameters.Add(new KeyValuePair<string, string>("DeviceDescription", engtDevice.GetDescription(engtGateway, moduleCode, hwRevision, applicationTag)));
                parameters.Add(new KeyValuePair<string, string>("AppVersion", string.IsNullOrWhiteSpace(firmwareVersion) ? string.Empty : firmwareVersion));
                // The application tag takes priority over the order code. Only null falls back, so
                // an empty tag is kept as it is.
                parameters.Add(new KeyValuePair<string, string>("DeviceName", applicationTag ?? engtDevice.OrderCode));
                parameters.Add(new KeyValuePair<string, string>("DeviceType", engtDevice.OrderCode));
                // The naming flag is added only when a tag was supplied; otherwise the key is
                // absent rather than set to false.
                if (applicationTag != null)
                {
                    parameters.Add(new KeyValuePair<string, string>("IsDeviceNameSettingPossible", "true"));
                }
                // Module code and hardware revision keys are left out entirely when no value is
                // given, instead of being set to an empty string.
                if (moduleCode.HasValue)
                {
                    parameters.Add(new KeyValuePair<string, string>("ModuleCode", moduleCode.Value.ToString()));
                }
                if (hwRevision.HasValue)
                {
                    parameters.Add(new KeyValuePair<string, string>("HardwareRevision", hwRevision.Value.ToString()));
                }
                parameters.Add(new KeyValuePair<string, string>("DeviceTypeDisplayName", engtDevice.OrderCode));
                // These keys are always present with fixed empty or "False" values, so consumers
                // that look them up by key find an entry.
                parameters.Add(new KeyValuePair<string, string>("MAC", string.Empty));
                parameters.Add(new KeyValuePair<string, string>("SerialNumber", string.Empty));
                parameters.Add(new KeyValuePair<string, string>("SWVersion", string.Empty));
                parameters.Add(new KeyValuePair<string, string>("DHCP", string.Empty));
                parameters.Add(new KeyValuePair<string, string>("Subnetmask", string.Empty));
                parameters.Add(new KeyValuePair<string, string>("Address", iface.TechAddress));
                parameters.Add(new KeyValuePair<string, string>("Gateway", string.Empty));
                parameters.Add(new KeyValuePair<string, string>("DNS", string.Empty));
                parameters.Add(new KeyValuePair<string, string>("IpAddressConfigPossibility", "False"));
                parameters.Add(new KeyValuePair<string, string>("IsPwdRequired", "False"));
                parameters.Add(new KeyValuePair<string, string>("ProtocolName", string.Empty));
                parameters.Add(new KeyValuePair<string, string>("ProductKey", engtDevice.ZalleviaProductKey));

                return new ConnectionString(originalConnectionString.Name, originalConnectionString.Type, originalConnectionString.Value, parameters.ToArray());
            });
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <param name="engtDevice">The engt device.</param>
        /// <param name="engtGateway">The engt gateway.</param>
        /// <param name="moduleCode">The module code.</param>
        /// <param name="hwRevision">The hardware revision.</param>
        /// <param name="applicationTag">The application tag.</param>
        /// <returns></returns>
        public static string GetDescription(this EngtDevice engtDevice, IDevice engtGateway, uint? moduleCode, uint? hwRevision, string applicationTag)
        {
            // Each line is written as "key<TAB>value" followed by '\n'. Unknown module codes and
            // revisions are shown as "?".
            var builder = new System.Text.StringBuilder();
            var engtIface = engtDevice.Interfaces.FirstOrDefault();
            builder.Append("Devicename").Append('\t').Append(applicationTag ?? engtDevice.OrderCode).Append('\n');
            if (engtIface != null)
            {
                builder.Append("InterfaceId").Append('\t').Append(engtIface.InterfaceId).Append('\n');
                builder.Append("LogicAddress").Append('\t').Append(engtIface.LogicAddress).Append('\n');
                builder.Append("TechAddress").Append('\t').Append(engtIface.TechAddress).Append('\n');
                builder.Append("TechnologyType").Append('\t').Append(engtIface.TechnologyType).Append('\n');
            }
            builder.Append("ModuleCode").Append('\t').Append(moduleCode?.ToString() ?? "?").Append('\n');
            builder.Append("HardwareRevision").Append('\t').Append(hwRevision?.ToString() ?? "?").Append('\n');
            builder.Append("EngpVersion").Append('\t').Append(engtDevice.EngpVersion).Append('\n');
            // Only the major and minor parts are shown, for example 2.1 for version 2.1.5.
            builder.Append("EngtVersion").Append('\t').Append(engtDevice.EngtVersion.Major).Append('.').Append(engtDevice.EngtVersion.Minor).Append('\n');
            builder.Append("IsEngtGateway").Append('\t').Append(engtDevice.IsEngtGateway).Append('\n');
            builder.Append("OrderCode").Append('\t').Append(engtDevice.OrderCode).Append('\n');
            builder.Append("Partnumber").Append('\t').Append(engtDevice.ZalleviaPartNumberDevice).Append('\n');
            builder.Append("ProductKey").Append('\t').Append(engtDevice.ZalleviaProductKey).Append('\n');
            builder.Append("BufferSize").Append('\t').Append(engtDevice.BufferSize).Append('\n');
            if (engtGateway != null && engtIface != null)
            {
                builder.Append("Address").Append('\t').Append(engtGateway.ConnectionStrings.FirstOrDefault(cs => string.Equals(cs.Name, "eth0")).Value + "/" + engtIface.TechAddress).Append('\n');
            }

            return builder.ToString();
        }
        /// <summary>
        /// Sets the parameters.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>Returns a connection string with new parameters</returns>
        public static ConnectionString SetParameters(this ConnectionString connectionString,
            params KeyValuePair<string, string>[] parameters)
        {
            // A null array returns the same instance. Any other input, including an empty array,
            // always returns a new connection string.
            if (parameters == null) { return connectionString; }
            // The existing parameters must have unique keys, because ToDictionary throws on a
            // duplicate key.
            var dictionary = connectionString.Parameters.Safe()
                .ToDictionary(pair => pair.Key, pair => pair.Value);

            // Entries with a null key are skipped. Later entries overwrite earlier ones and
            // existing keys, and new keys are added.
            foreach (var entry in parameters.Where(p => p.Key != null))
            {
                dictionary[entry.Key] = entry.Value;
            }

            return new ConnectionString(connectionString.Name, connectionString.Type, connectionString.Value, dictionary.ToArray());
        }

        /// <summary>
        /// Gets a parameter from the <see cref="ConnectionString"/> by a key.
        /// </summary>
        /// <param name="connectionString">The connection  string.</param>
        /// <param name="key">The key.</param>
        /// <returns>The value of the parameter or null</returns>
        public static string GetParameterOrDefault(this ConnectionString connectionString, string key)
        {
            // Returns null when the key is missing, because the default KeyValuePair has a null
            // Value.
            return connectionString.Parameters.Safe().FirstOrDefault(kvp => kvp.Key == key).Value;
        }

        /// <summary>
        /// Gets the EngpDevice from an EngtDevice.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="session">The session.</param>
        /// <returns><see cref="Task{IEngpDevice}" /></returns>
        public static Task<IEngpDevice> GetEngpDeviceAsync(this EngtDevice device, Eng.EngtScanSession session)
        {
            // The logic address path starts at the gateway's first IPv4 address on its ENGT port. If
            // the gateway has no IPv4 address, IPAddress.None is used.
            var path = session.LibEngpEngt.AddressResolver.GetLogicAddressPath(new IPEndPoint(session.EngtGateway.GetIpAddress(), EngtPort), device);
            return session.LibEngpEngt.EngpDeviceProvider.GetEngpDeviceAsync(path);
        }

        /// <summary>
        /// Gets the ip address for a <see cref="IDevice"/>
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        public static IPAddress GetIpAddress(this IDevice device)
        {
            if (device.ConnectionStrings != null)
            {
                foreach (var cs in device.ConnectionStrings)
                {
                    IPAddress ipAddress;
                    // The type must match "IPv4" exactly, including case. The first entry that
                    // parses wins.
                    if (cs.Type == "IPv4" && IPAddress.TryParse(cs.Value, out ipAddress))
                    {
                        return ipAddress;
                    }
                }
            }

            // IPAddress.None is returned instead of null, so callers must compare against it to
            // detect failure.
            return IPAddress.None;
        }

        /// <summary>
        /// Waits for initialization of all devices.
        /// </summary>
        /// <param name="devices">The devices.</param>
        /// <returns><see cref="Task"/></returns>
        public static Task WaitInitializedAsync(this IEnumerable<Eng.EngtDeviceWrapper> devices)
            => Task.WhenAll(devices.Select(d => d.InitTask));

        /// <summary>
        /// Gets the microservice device asynchronous.
        /// </summary>
        /// <param name="libEngpEngt">The library engp engt.</param>
        /// <param name="engtGateway">The engt gateway.</param>
        /// <param name="ct">The ct.</param>
        /// <returns><see cref="Task{IEngpDevice}" /></returns>
        /// <exception cref="System.Exception">Could not determine IP-Address of busnode</exception>
        public static Task<IEngpDevice> GetGatewayEngpDeviceAsync(this LibEngpEngt libEngpEngt, IDevice engtGateway, System.Threading.CancellationToken ct = default)
        {
            // The type match here ignores case, unlike GetIpAddress. If no entry matches, reading
            // Value is null and TryParse fails.
            if (!IPAddress.TryParse(engtGateway.ConnectionStrings.FirstOrDefault(cs => string.Equals(cs.Type, "ipv4", StringComparison.OrdinalIgnoreCase)).Value, out var ip))
            {
                throw new Exception(Properties.Resources.DeviceServices_CannotDetermineBusnodeAddress);
            }
            return GetGatewayEngpDeviceAsync(libEngpEngt, ip, ct);
        }

        /// <summary>
        /// Gets the gateway engp device asynchronous.
        /// </summary>
        /// <param name="libEngpEngt">The library engp engt.</param>
        /// <param name="gatewayIpAddress">The gateway ip address.</param>
        /// <param name="ct">The ct.</param>
        /// <returns><see cref="Task{IEngpDevice}" /></returns>
        public static Task<IEngpDevice> GetGatewayEngpDeviceAsync(this LibEngpEngt libEngpEngt, IPAddress gatewayIpAddress, System.Threading.CancellationToken ct = default)
        {
            // Gateway sessions are always reached on the ENGT port.
            return GetGatewayEngpDeviceAsync(libEngpEngt, new IPEndPoint(gatewayIpAddress, EngtPort), ct);
        }

        /// <summary>
        /// Gets the gateway engp device asynchronous.
        /// </summary>
        /// <param name="libEngpEngt">The library engp engt.</param>
        /// <param name="gatewayEndpoint">The gateway endpoint.</param>
        /// <param name="ct">The ct.</param>
        /// <returns><see cref="Task{IEngpDevice}" /></returns>
        public static Task<IEngpDevice> GetGatewayEngpDeviceAsync(this LibEngpEngt libEngpEngt, IPEndPoint gatewayEndpoint, System.Threading.CancellationToken ct = default)
        {
            var path = libEngpEngt.AddressResolver.GetLogicAddressPath(gatewayEndpoint);
            return libEngpEngt.EngpDeviceProvider.GetEngpDeviceAsync(path, ct);
        }

        private static string GetAdditionalInformationOrDefault(this IDevice device, string key)
        {
            // Returns null when the key is missing. AdditionalInformation must not be null.
            return device.AdditionalInformation.FirstOrDefault(kvp => kvp.Key == key).Value;
        }

        /// <summary>
        /// Gets the partnumber.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        public static string GetPartnumber(this IDevice device)
        {
            return device.GetAdditionalInformationOrDefault("Partnumber");
        }
        /// <summary>
        /// Gets the order code.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        public static string GetOrderCode(this Device device)
        {
            // The cast selects the IDevice overload instead of calling this method again.
            return ((DeviceCommon)device).GetAdditionalInformationOrDefault("OrderCode");
        }

        /// <summary>
        /// Removes by key.
        /// </summary>
        /// <typeparam name="TKey">The type of the key.</typeparam>
        /// <typeparam name="TValue">The type of the value.</typeparam>
        /// <param name="list">The list.</param>
        /// <param name="key">The key.</param>
        public static void RemoveByKey<TKey, TValue>(this List<KeyValuePair<TKey, TValue>> list, TKey key)
        {
            // Removes every entry with a matching key. i is decremented after RemoveAt so the
            // element that shifts into slot i is still checked.
            for (var i = 0; i < list.Count; i++)
            {
                if (object.Equals(list[i].Key, key))
                {
                    list.RemoveAt(i--);
                }
            }
        }
    }

}
