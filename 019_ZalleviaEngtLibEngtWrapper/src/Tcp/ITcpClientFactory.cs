/*
 * Creates ITcpClient instances, either new or wrapping an existing TcpClient.
 */
using System.Net.Sockets;

namespace Zallevia.Engt.LibEngtWrapper.Tcp
{
    internal interface ITcpClientFactory
    {
        ITcpClient CreateTcpClient();

        ITcpClient CreateTcpClient(System.Net.Sockets.TcpClient client);
    }
}
