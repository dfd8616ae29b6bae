/*
 * Builds a device ConnectionString from an IP address and parameter pairs, with a fixed interface
 * name and an address family label taken from the address.
 */
using Zallevia.Connection.Contract.Device;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Zallevia.DeviceServices.Model
{
    public static class CommunicationSettingsHelper
    {
        public static ConnectionString CommunicationSettings(IPAddress address, 
            IEnumerable<KeyValuePair<string, string>> parameters)
        {
            var interfaceName = "eth0";
            // Any address not reported as IPv4 is labelled IPv6.
            var ipType = address.IsIPv4() ? "IPv4" : "IPv6";
            var ipAddress = address.ToString();
            return new ConnectionString(interfaceName, ipType, ipAddress, parameters.ToArray());
        }
    }
}
