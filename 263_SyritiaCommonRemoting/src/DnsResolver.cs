using System.Net;
using System.Net.Sockets;

namespace Syritia.CommonRemoting
{
    /// <summary>
    /// Resolves host names to IPv4 addresses.
    /// </summary>
    public static class DnsResolver
    {
        /// <summary>
        /// Gets the IP address of the specified host name.
        /// </summary>
        /// <param name="hostName">A string that represents a host name.</param>
        /// <returns>An <see cref="IPAddress">IPAddress</see> instance that contains the address that matches host.</returns>
        public static IPAddress GetAddress(string hostName)
        {
            // Returns the first IPv4 address in resolver order; IPv6 results are skipped.
            IPAddress[] addresses = Dns.GetHostAddresses(hostName);

            foreach (IPAddress ip in addresses)
            {
                if (ip != null && ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip;
                }
            }

            // IPAddress.None is returned instead of throwing when no IPv4 address exists.
            return IPAddress.None;
        }
    }
}
