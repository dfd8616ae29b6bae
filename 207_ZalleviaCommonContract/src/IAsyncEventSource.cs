/*
 * Guid-identified asynchronous event source: subscribers register tokens and unregister them by
 * token Id.
 */
using System;

namespace Zallevia.Common.Contract
{
    public interface IAsyncEventSource<out TSender, out TArgs> : IIdentity<Guid>
    {
        void RegisterToken(IAsyncEventToken<TSender, TArgs> eventToken);
        bool UnregisterToken(Guid tokenId);
    }
}
