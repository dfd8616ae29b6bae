/*
 * Contract over EtherNet/IP access. Devices on a network interface are discovered either as a
 * returned list or through the IdentityDiscovered event. RegisterSessionAsync turns an IP address
 * into a session key, and the per-device reads and writes all take that key.
 * UnregisterSessionAsync ends the session, and the interface is disposable.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.EthernetIp;
using Zallevia.EthernetIp.Encapsulation;

namespace Zallevia.FunctionTool.DeviceServices.EthernetIp
{
    public interface IEthernetIpServiceWrapper : IDisposable
    {
        event EventHandler<CipIdentityItemEventArgs> IdentityDiscovered;

        Task<List<CipIdentityItem>> ListDevicesAsync(
            string networkDeviceId, CancellationToken ct, int timeoutMs);

        Task<string> RegisterSessionAsync(string ipaddress);
        Task UnregisterSessionAsync(string sessionKey);

        Task<string> ReadDeviceNameAsync(string sessionKey);
        Task WriteDeviceNameAsync(string sessionKey, string newName);

        Task<int> ReadPartnumberAsync(string sessionKey);
        Task<string> ReadDeviceTypeAsync(string sessionKey);

        Task<FieldbusType> ReadRteConfigurationAsync(string sessionKey);
        Task WriteRteConfigurationAsync(string sessionKey, FieldbusType value);

        Task<string> ReadProductNameAsync(string sessionKey);
        Task<string> ReadIpAddressAsync(string sessionKey);
        Task<string> ReadSubnetMaskAsync(string sessionKey);
        Task<string> ReadGatewayAsync(string sessionKey);

        Task<bool> ReadDhcpEnabledAsync(string sessionKey);
        Task WriteDhcpEnabledAsync(string sessionKey, bool enabled);

        Task ResetDeviceAsync(string sessionKey);

        Task<string> ReadMacAddressAsync(string sessionKey);

        Task<int> SaveParametersAsync(string sessionKey);

        /// <summary>
        /// Writes IP address, subnet mask and gateway together in one call.
        /// </summary>
        Task WriteNetworkSettingsAsync(string sessionKey, string ipAddress, string subnetMask, string gateway);
    }
}
