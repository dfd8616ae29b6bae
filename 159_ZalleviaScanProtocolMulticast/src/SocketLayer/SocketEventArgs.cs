using System;

namespace Zallevia.Scan.Protocol.Multicast.SocketLayer
{
    /// <summary>
    /// Represents an event for receiving and sending data on a multicast
    /// </summary>
    public class SocketEventArgs : EventArgs
    {
         /// <summary>
        /// Gets the encapsuled socket data.
        /// </summary>
        public RawSocketData SocketData { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SocketEventArgs" /> class.
        /// </summary>
        /// <param name="socketData">The socket data.</param>
        public SocketEventArgs(RawSocketData socketData)
        {
            // The same RawSocketData instance is passed to every subscriber, so a change one
            // handler makes to Data is seen by the later ones.
            this.SocketData = socketData;
        }
    }
}
