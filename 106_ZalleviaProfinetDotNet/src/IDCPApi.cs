/*
 * Defines a plain record of a device's identity and network settings, and a disposable service
 * contract that opens a named interface, scans for devices, exposes them through an optional
 * callback and a snapshot array, and changes their address settings or name, reporting text
 * messages through an event.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using PacketDotNet;
using SharpPcap;

namespace Zallevia.Profinet.DotNet
{
    public class SlaveInfo
    {
        public string Name;
        public string Role;
        public string Vendor;
        public string Id;
        public bool Dhcp;
        public IPAddress Address;
        public IPAddress SubnetMask;
        public IPAddress Gateway;
        public PhysicalAddress MacAddress;
        public override string ToString()
        {
            // Null fields interpolate as empty text, so a device without an address still formats.
            return $"{Id}: {Vendor} {Name} {Address}";
        }
    }
    public interface IDCPApi : IDisposable
    {
        void Init(string iface);
        void Close();
        SlaveInfo[] GetSlaveInfos();
        /// <summary>
        /// The default token can never be cancelled, and the callback may stay null.
        /// </summary>
        Task ScanAsync(int timeout = 5000, CancellationToken cancellationToken = default, Action<SlaveInfo> slaveDiscovered = null);
        Task SetNetworkSettingsAsync(SlaveInfo targetDevice, IPAddress newIpAddress, IPAddress subnetMask, IPAddress gateway, bool permanent = false, int timeout = 10000);
        Task SetNameAsync(SlaveInfo targetDevice, string newDeviceName, bool permanent = false, int timeout = 10000);
        event EventHandler<string> Log;
    }
}
