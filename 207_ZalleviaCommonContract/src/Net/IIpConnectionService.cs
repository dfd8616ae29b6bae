/*
 * Connection service for IP endpoints that also raises state changes carrying the endpoint.
 */
using System.Net;

namespace Zallevia.Common.Contract.Net
{
    public interface IIpConnectionService : IConnectionService<IIpConnection, IPEndPoint>
    {
        IEventSource<IIpConnectionService, IpConnectionStateChangedEventArgs> StateChanged { get; }
    }
}
