using System;

namespace Zallevia.Scan.Protocol.Multicast.SocketLayer
{
    /// <summary>
    /// Event payload raised when raw data arrives on a multicast socket; the data is set once at
    /// construction.
    /// </summary>
    public class MulticastSocketEventArgs : EventArgs 
    {
        /// <summary>
        /// Access to the received data.
        /// </summary>
        public RawSocketData SocketData { get; private set; } 

        /// <summary>
        /// Creates a data info containing the received data.
        /// </summary>
        public MulticastSocketEventArgs(RawSocketData socketData)
        {
            // Stored as given, without a null check or copy.
            this.SocketData = socketData;
        }
    }
}
