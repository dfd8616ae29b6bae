using System.Net;
using Zallevia.Scan.Protocol.Multicast.PacketLayer;

namespace Zallevia.Scan.Protocol.Multicast.SegmentLayer
{
    /// <summary>
    /// Represents the class for handling multicast telegrams for the server (device) side.
    /// </summary>
    public class ServerSegmentHandler : SegmentHandler
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServerSegmentHandler" /> class.
        /// </summary>
        /// <param name="listenerIPAddress">The local IP address the device listens on.</param>
        /// <param name="ipAddressMulticastGroup">The multicast group of the protocol.</param>
        /// <param name="port">The port of the RX/TX multicast socket.</param>
        public ServerSegmentHandler(IPAddress listenerIPAddress, IPAddress ipAddressMulticastGroup, int port)
        {
            PacketHandler = new PacketHandler(listenerIPAddress, ipAddressMulticastGroup, port, 8000);
        }

        /// <summary>
        /// Gets or sets the hardware type id of the device.
        /// </summary>
        public uint HardwareTypeId { get; set; }

        /// <summary>
        /// Gets or sets the destination id (address) of the device.
        /// </summary>
        public byte[] DestinationId { get; set; }
    }
}
