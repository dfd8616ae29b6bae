/*
 * Bundles a UDP client with an endpoint in one struct so both can be passed together as one value.
 */
using System.Net;
using System.Net.Sockets;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Helpers
{
    public struct UdpClientCallbackContainer
    {
        public UdpClient UdpClient;
        public IPEndPoint IpEndPoint;
    };
}
