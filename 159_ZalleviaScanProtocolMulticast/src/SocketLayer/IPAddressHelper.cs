using System;
using System.Net;

namespace Zallevia.Scan.Protocol.Multicast.SocketLayer
{
    public static class IPAddressHelper
    {
        /// <summary>
        /// The IPv4 address as a number whose memory bytes are the address bytes in network order (as IP socket options expect).
        /// </summary>
        public static long ToLong(IPAddress address)
        {
            return BitConverter.ToUInt32(address.GetAddressBytes(), 0);
        }
    }
}
