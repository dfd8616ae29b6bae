using System;
using System.Net.Sockets;

namespace Zallevia.Engt.LibEngtWrapper.Network
{
    /// <summary>
    /// Defines a struct for data receiving on IP networks.
    /// </summary>
    public struct IpNetworkDataReceive
    {
        /// <inheritdoc />
        public IpNetworkDataReceive(Socket receiveSocket, byte[] dataBytes)
        {
            this.ReceiveSocket = receiveSocket;
            // A null array is stored as an empty one, so handlers never see null data.
            this.DataBytes = dataBytes ?? Array.Empty<byte>();
        }

        /// <summary>
        /// Gets the received socket.
        /// </summary>
        /// <value>
        /// The receive socket.
        /// </value>
        public Socket ReceiveSocket { get; }

        /// <summary>
        /// Gets the received bytes.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public byte[] DataBytes { get; }
    }
}
