using System.Collections.Generic;
using System.Net;

namespace Zallevia.Network.Utils
{
    /// <summary>
    /// Enumerates network devices.
    /// </summary>
    public interface INetworkDeviceScout
    {
        /// <summary>
        /// Retrieves a collection of activated network interfaces.
        /// </summary>
        /// <returns>A collection of activated network interfaces.</returns>
        List<NetworkDevice> GetNetworkDevices();
        
        /// <summary>
        /// Retrieves multicast addresses.
        /// </summary>
        /// <param name="networkInterfaceId">A network interface identifier.</param>
        /// <returns>A collection of multicast addresses.</returns>
        IPAddress[] GetMulticastAddresses(string networkInterfaceId);
    }
}
