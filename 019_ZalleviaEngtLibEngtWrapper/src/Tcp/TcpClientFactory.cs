/*
 * Creates ITcpClient wrappers, either around a new System.Net.Sockets.TcpClient or around one
 * supplied.
 */
using System.Net.Sockets;

namespace Zallevia.Engt.LibEngtWrapper.Tcp
{
    internal class TcpClientFactory : ITcpClientFactory
    {
        public ITcpClient CreateTcpClient() => new TcpClient();

        public ITcpClient CreateTcpClient(System.Net.Sockets.TcpClient client) => new TcpClient(client);
    }
}
