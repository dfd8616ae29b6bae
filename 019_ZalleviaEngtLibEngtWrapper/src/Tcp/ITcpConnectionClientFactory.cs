/*
 * Declares a single method that creates ITcpConnectionClient instances.
 */
namespace Zallevia.Engt.LibEngtWrapper.Tcp
{
    public interface ITcpConnectionClientFactory
    {
        ITcpConnectionClient CreateTcpConnectionClient();
    }
}
