/*
 * Builds the list of network interfaces offered for scanning from the adapters the injected device
 * scout reports. Each property read queries the scout again and returns a new array: the fixed
 * commissioning-scan entry first, then every adapter once per protocol, grouped as all Ethercat
 * entries, then all EtherNet/IP, then all Profinet, so two adapters give seven entries.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Connection.Contract.Scan;
using Zallevia.Network.Utils;

namespace Zallevia.FunctionTool.DeviceServices.NetworkInterfaces
{
    public class NetworkInterfaceService : INetworkInterfaceService
    {
        /// <summary>
        /// Parsing and reformatting with "D" yields the lowercase hyphenated form, which keys the
        /// first entry of the list.
        /// </summary>
        public static string StandardCommissioningScanGuid = Guid.Parse("67f88f70-5728-4b94-b439-b239551a520a").ToString("D");

        private readonly INetworkDeviceScout _deviceScout;

        public NetworkInterfaceService(INetworkDeviceScout deviceScout)
        {
            _deviceScout = deviceScout;
        }

        public void Dispose()
        {
        }

        public INetworkInterface[] NetworkInterfaces
        {
            get
            {
                var networkDevices = _deviceScout.GetNetworkDevices();

                return new INetworkInterface[] { new NetworkInterface(StandardCommissioningScanGuid, Properties.Resources.StandardCommissioningScan, new []{"*", "!Ethercat"}) }
                    .Concat(networkDevices.Select(d => new NetworkInterface(d.Name,
                        $"[Ethercat] {d.Description}", new[] { "Ethercat" })))
                    .Concat(networkDevices.Select(d => new NetworkInterface(Regex.Match(d.Name, @"\{([^}]*)\}").Value,
                        $"[EtherNet/IP] {d.Description}", new[] { "EtherNet/IP" })))
                    .Concat(networkDevices.Select(d => new NetworkInterface(d.Name,
                        $"[Profinet] {d.Description}", new[] { "Profinet" }))).ToArray();
            }
        }

        public event EventHandler<NetworkInterfaceEventArgs> NetworkInterfacesChanged;
    }
}
