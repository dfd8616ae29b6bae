/*
 * Exposes an event source through SafeInvoke, forwarding its Id, token registration and token
 * removal to the wrapped source. Nothing is cached, so each Id read reaches the source.
 */
using Zallevia.Common.Contract;
using Zallevia.ToolSuite.SDK;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class EventSourceWrapper<TSender, TArgs> : LoggingWrapper<IEventSource<TSender, TArgs>>, IEventSource<TSender, TArgs>
    {
        public EventSourceWrapper(IEventSource<TSender, TArgs> wrappedObject, WrapperContext context)
            : base(wrappedObject, context)
        {
        }

        public Guid Id
        {
            get { return SafeInvoke(source => source.Id); }
        }

        public void RegisterToken(IEventToken<TSender, TArgs> eventToken)
        {
            SafeInvoke(source => source.RegisterToken(eventToken));
        }

        public bool UnregisterToken(Guid tokenId)
        {
            // Returns whatever the wrapped source reports for this token id, unchanged.
            return SafeInvoke(source => source.UnregisterToken(tokenId));
        }
    }
}
