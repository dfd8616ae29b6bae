/*
 * Abstracts the TCP client members this library uses: connection state, socket, stream, receive
 * buffer size, asynchronous connect and receive into a buffer.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Zallevia.Engt.LibEngtWrapper.Tcp
{
    internal interface ITcpClient : IDisposable 
    {
        int ReceiveBufferSize { get; set; }

        bool Connected { get; }

        Socket Socket { get; }

        Task ConnectAsync(IPEndPoint endPoint);

        NetworkStream GetStream();

        int Receive(byte[] buffer, int size, SocketFlags socketFlags);
    }
}
