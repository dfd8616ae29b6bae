/*
 * Creates a new TcpConnectionClient on each call, typed as ITcpConnectionClient.
 */
namespace Zallevia.Engt.LibEngtWrapper.Tcp
{
    internal class TcpConnectionClientFactory : ITcpConnectionClientFactory
    {
        public ITcpConnectionClient CreateTcpConnectionClient() => new TcpConnectionClient();
    }
}
