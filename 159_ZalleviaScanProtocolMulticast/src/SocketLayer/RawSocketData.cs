using System;
using System.Net;
using System.Net.Sockets;

namespace Zallevia.Scan.Protocol.Multicast.SocketLayer
{
    /// <summary>
    /// Provides means to access data of the receiving socket.
    /// </summary>
    public class RawSocketData
    {
        private readonly MulticastSocket _socket;
        private readonly IPAddress _boundAddress;

        /// <summary>
        /// Gets the IP-Address this socket is bounded to.
        /// </summary>
        public IPAddress IPAddressBounded
        {
            // A null owning socket gives a null address instead of throwing.
            get { return _socket != null ? _socket.IPAddressBounded : _boundAddress; }
        }

        /// <summary>
        /// Gets the encapsulated data of the receiving socket.
        /// </summary>
        /// <value>The data.</value>
        public byte[] Data { get; private set; }

        /// <summary>
        /// Gets the length of the telegram data.
        /// </summary>
        /// <value>The length.</value>
        public int Length { get { return this.Data.Length; } }
        
        /// <summary>
        /// Gets the remote IP endpoint that has send this telegram.
        /// </summary>
        /// <value>The remote ip endpoint.</value>
        public EndPoint RemoteEndPoint { get; private set; }
        
        /// <summary>
        /// Gets the creation time of this instance.
        /// </summary>
        /// <value>The time of creation.</value>
        public DateTime CreateTime { get; private set; }

        /// <summary>
        /// High 16 bits hold the creating socket's instance number, low 16 bits a wrapping packet
        /// serial.
        /// </summary>
        public int PacketNumber { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RawSocketData" /> class.
        /// </summary>
        /// <param name="data">The buffer.</param>
        /// <param name="length">The read data length.</param>
        /// <param name="remoteEndPoint">The remote end point.</param>
        public RawSocketData(MulticastSocket socket, int packetNumber, byte[] data, int length, EndPoint remoteEndPoint)
        {
            this.CreateTime = DateTime.Now;

            _socket = socket;
            
            // The data is copied into an array of exactly length bytes, so Length is the datagram
            // size and does not depend on the shared receive buffer.
            this.Data = new byte[length];
            Array.Copy(data, this.Data, length);

            this.RemoteEndPoint = remoteEndPoint;
            PacketNumber = packetNumber;
        }

        /// <summary>
        /// Data received on a socket that is no multicast socket (a TCP connection bound to boundAddress).
        /// </summary>
        public RawSocketData(IPAddress boundAddress, int packetNumber, byte[] data, int length, EndPoint remoteEndPoint)
            : this((MulticastSocket)null, packetNumber, data, length, remoteEndPoint)
        {
            _boundAddress = boundAddress;
        }
    }
}
