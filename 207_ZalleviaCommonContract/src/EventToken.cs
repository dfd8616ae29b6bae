using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    /// <summary>
    /// Represents an event token.
    /// </summary>
    /// <typeparam name="TSender">The type of the sender.</typeparam>
    /// <typeparam name="TArgs">The type of the event arguments.</typeparam>
    [IgnoreType]
    public class EventToken<TSender, TArgs> : EventTokenBase<TSender, TArgs>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EventToken{TSender,TArgs}" /> class.
        /// </summary>
        /// <param name="source">The event source the toke is registered to (can be <c>null</c>).</param>
        /// <param name="handler">An optional invocation handler.</param>
        public EventToken(IEventSource<TSender, TArgs> source, EventHandler<TArgs> handler = null)
            :base(source, handler)
        {
        }

        /// <summary>
        /// Raised when the token is invoked.
        /// </summary>
        public event EventHandler<TArgs> Invoked
        {
            // The first handler registers the token at its source; removing the last unregisters
            // it.
            add => AddHander(value);
            remove => RemoveHander(value);
        }

        /// <inheritdoc />
        protected override object ConvertArgs(TArgs originalArgs)
        {
            // No conversion; the handler receives the original argument object.
            return originalArgs;
        }

        /// <inheritdoc />
        protected override void OnSingleInvoke(Delegate handler, object sender, object args)
        {
            ((EventHandler<TArgs>) handler).Invoke(sender, (TArgs) args);
        }
    }
}
