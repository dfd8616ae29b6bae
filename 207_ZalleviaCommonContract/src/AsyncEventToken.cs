using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    /// <summary>
    /// Represents an asynchronous event token.
    /// </summary>
    /// <typeparam name="TSender">The type of the event sender.</typeparam>
    /// <typeparam name="TArgs">The type of the event arguments.</typeparam>
    [IgnoreType]
    public class AsyncEventToken<TSender, TArgs> : AsyncEventTokenBase<TSender, TArgs>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncEventToken{TSender,TArgs}"/> class.
        /// </summary>
        /// <param name="source">The event source the toke is registered to (can be <c>null</c>).</param>
        /// <param name="handler">An optional invocation handler.</param>
        public AsyncEventToken(IAsyncEventSource<TSender, TArgs> source, AsyncEventHandler<TArgs> handler = null)
            :base(source, handler)
        {
        }

        /// <summary>
        /// Raised when the token is invoked.
        /// </summary>
        public event AsyncEventHandler<TArgs> Invoked
        {
            // Adding the first handler registers this token at its source and removing the last
            // one unregisters it, both through the base class.
            add => AddHander(value);
            remove => RemoveHander(value);
        }

        /// <inheritdoc />
        protected override object ConvertArgs(TArgs originalArgs)
        {
            return originalArgs;
        }

        /// <inheritdoc />
        protected override Task OnSingleInvokeAsync(System.Delegate handler, object sender, object args)
        {
            // The cast holds because Invoked only accepts AsyncEventHandler delegates and
            // ConvertArgs returns the TArgs value unchanged.
            return ((AsyncEventHandler<TArgs>)handler).Invoke(sender, (TArgs)args);
        }
    }
}
