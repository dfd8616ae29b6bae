using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Zallevia.Engt.LibEngtWrapper.Tcp
{
    /// <summary>
    /// Thin wrapper over the framework TcpClient so the connection logic can be driven through
    /// ITcpClient and replaced in tests.
    /// </summary>
    internal class TcpClient : DisposableBase, ITcpClient
    {
        private readonly System.Net.Sockets.TcpClient _tcpClient;

        /// <summary>
        /// Close socket and then Client
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // GetStream throws on a client that is not connected, so the stream is only closed
            // when a connection exists.
            if(_tcpClient.Connected)
            {
                _tcpClient.GetStream().Close();
            }
            // Closing the client also releases the underlying socket, which ends any pending
            // receive on it.
            _tcpClient.Close();
        }

        public TcpClient()
        {
            _tcpClient = new System.Net.Sockets.TcpClient();
        }

        /// <summary>
        /// Takes ownership of an already configured client; disposing this wrapper closes it.
        /// </summary>
        public TcpClient(System.Net.Sockets.TcpClient client)
        {
            _tcpClient = client;
        }

        public Task ConnectAsync(IPEndPoint endPoint)
        {
            return _tcpClient.ConnectAsync(endPoint.Address, endPoint.Port);
        }

        public int ReceiveBufferSize
        {
            get
            {
                return _tcpClient.ReceiveBufferSize;
            }

            set
            {
                _tcpClient.ReceiveBufferSize = value;
            }
        }

        public bool Connected
        {
            get
            {
                return _tcpClient.Connected;
            }
        }

        public NetworkStream GetStream()
        {
            return _tcpClient.GetStream();
        }

        /// <summary>
        /// Warp "_tcpClient.Client.Receive" for wrapped TCP client.
        /// </summary>
        /// <param name="buffer">Buffer to save data.</param>
        /// <param name="size">Maximum size of data to receive.</param>
        /// <param name="socketFlags">Data recieving flag about how to receive.</param>
        /// <returns>The number of bytes by this method.</returns>
        public int Receive(byte[] buffer, int size, SocketFlags socketFlags)
        {
            // Blocks until data arrives or the socket's receive timeout expires; returns 0 when
            // the remote side has closed.
            return _tcpClient.Client.Receive(buffer, size, socketFlags);
        }

        public Socket Socket
        {
            get
            {
                // Exposes the raw socket for options, polling and asynchronous receive.
                return _tcpClient.Client;
            }
        }
    }
}
