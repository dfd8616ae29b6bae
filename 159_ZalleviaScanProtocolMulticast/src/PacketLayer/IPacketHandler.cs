using Zallevia.Data;
using Zallevia.Scan.Protocol.Multicast.Packet;
using System.Collections.Generic;
using System.Net;

namespace Zallevia.Scan.Protocol.Multicast.PacketLayer
{
    /// <summary>
    /// Describes the interface of the packet handler
    /// </summary>
    public interface IPacketHandler
    {
        /// <summary>
        /// Event which contains all notification, if packets are available
        /// </summary>
        event PacketHandler.DataReceivedEventHandler DataReceived;

        /// <summary>
        /// Gets flag which describes the current valid state of the packet handler
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Sets a property which is reinstantiating the socket layer, ony if previous layer losts their instances
        /// </summary>
        bool ReInitialize { get; set; }

        /// <summary>
        /// Gets the bounded ip address
        /// </summary>
        IPAddress IPAddressBounded { get; }

        /// <summary>
        /// Queue of Messages
        /// </summary>
        Queue<Message> MessageQueue { set; }

        /// <summary>
        /// Gets or sets the TTL of the socket
        /// </summary>
        int TTL { get; set; }

        /// <summary>
        /// Re-wrapt from segment layer
        /// </summary>
        /// <param name="destination">Endpoint with destination ip and port address</param>
        /// <param name="header">Header information</param>
        /// <param name="data">User data</param>
        /// <returns>
        ///     <para>Return number of bytes send such as <see cref="System.Net.Sockets.Socket.SendTo(byte[], EndPoint)" /></para>
        /// </returns>
        int Send(IPEndPoint destination, IHeader header, byte[] data);

        /// <summary>
        /// Bypass for commands with fixed data structures
        /// </summary>
        /// <param name="destination"></param>
        /// <param name="header"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        int SendRaw(IPEndPoint destination, IHeader header, byte[] data);

        /// <summary>
        /// Finishes the work on a packet (Removes it from the lists)
        /// </summary>
        /// <param name="sentHeader"></param>
        void Finished(IHeader sentHeader);

        /// <summary>
        /// Start the socket logic
        /// </summary>
        void Start();

        /// <summary>
        /// Stops the socket logic
        /// </summary>
        void Stop();

        /// <summary>
        /// Disposes all used resource
        /// </summary>
        void Dispose();

        /// <summary>
        /// Gets or sets the flag, enables the debug output for packet data
        /// </summary>
        bool EnableDebugConsoleOutput { get; set; }
    }
}
