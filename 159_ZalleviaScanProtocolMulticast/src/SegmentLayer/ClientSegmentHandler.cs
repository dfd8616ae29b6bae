using System.Net;
using Zallevia.Scan.Protocol.Multicast.PacketLayer;

namespace Zallevia.Scan.Protocol.Multicast.SegmentLayer
{
    /// <summary>
    /// Represents the class for handling multicast telegrams for the client side.
    /// </summary>
    public class ClientSegmentHandler : SegmentHandler
    {
        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientSegmentHandler" /> class.
        /// </summary>
        /// <param name="localIPAddress">The local IP address for the client (0.0.0.0 for broadcast method you'd like to use with this client).</param>
        /// <param name="remoteIpAddress">The remote multicast IP address to connect to (239.192.1.2 or whatever the multicast group is).</param>
        /// <param name="port">The port of the RX/TX multicast socket.</param>
        public ClientSegmentHandler(IPAddress localIPAddress, IPAddress remoteIpAddress, int port)
        {
            // The packet handler is built with a buffer size of 8000; a larger datagram does not
            // fit this buffer and cannot be received in full.
            PacketHandler = new ClientPacketHandler(localIPAddress, remoteIpAddress, port, 8000);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientSegmentHandler" /> class with the TTL of its sends.
        /// </summary>
        public ClientSegmentHandler(IPAddress localIPAddress, IPAddress remoteIpAddress, int ttl, int port)
            : this(localIPAddress, remoteIpAddress, port)
        {
            TTL = ttl;
        }

        /// <summary>
        /// This overload takes a ready-made handler, so the caller chooses its addresses and buffer
        /// size.
        /// </summary>
        public ClientSegmentHandler(IPacketHandler packetHandler)
        {
            PacketHandler = packetHandler;
        }
        #endregion
    }
}
