/*
 * Synchronous counterpart of IAsyncEventSource: register tokens, unregister them by token Id.
 */
using System;

namespace Zallevia.Common.Contract
{
    public interface IEventSource<out TSender, out TArgs> : IIdentity<Guid>
    {
        void RegisterToken(IEventToken<TSender, TArgs> eventToken);
        bool UnregisterToken(Guid tokenId);
    }
}
