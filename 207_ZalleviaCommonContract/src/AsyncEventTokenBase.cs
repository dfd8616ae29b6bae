using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    /// <summary>
    /// Represents a base class for an asynchronous event token.
    /// </summary>
    /// <typeparam name="TSender">The type of the sender.</typeparam>
    /// <typeparam name="TArgs">The type of the event argument.</typeparam>
    /// <seealso cref="EventTokenBase" />
    /// <seealso cref="IAsyncEventToken{TSender, TArgs}"/>
    [IgnoreType]
    public abstract class AsyncEventTokenBase<TSender, TArgs> : EventTokenBase, IAsyncEventToken<TSender, TArgs>
    {
        /// <summary>
        /// May be null; Register, Unregister and IsSourceValid then throw, and callers that swallow
        /// exceptions hide that.
        /// </summary>
        private readonly IAsyncEventSource<TSender, TArgs> _source;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncEventTokenBase{TSender,TArgs}"/> class.
        /// </summary>
        /// <param name="source">The event source the token is associated to (can be <c>null</c>).</param>
        /// <param name="handler">An optional handle that is part of the invocation chain.</param>
        protected AsyncEventTokenBase(IAsyncEventSource<TSender, TArgs> source, Delegate handler = null)
        {
            _source = source;
            // Adding the handler here registers the token at its source during construction,
            // before derived constructors run.
            if (handler != null)
                AddHander(handler);
        }

        async Task IAsyncEventToken<TSender, TArgs>.InvokeAsync(TSender sender, TArgs args)
        {
            // The invocation list is captured once, so handlers added or removed during the invoke
            // take effect on the next invoke.
            var invocationList = InvokedHandler?.GetInvocationList();

            if (invocationList == null)
                return;

            List<Exception> collectedExceptions = null;

            var convertedArgs = ConvertArgs(args);

            foreach (var handler in invocationList)
            {
                try
                {
                    // Handlers are awaited one after another; a fault in one does not stop the
                    // rest.
                    await OnSingleInvokeAsync(handler, sender, convertedArgs);
                }
                catch (Exception ex)
                {
                    collectedExceptions = collectedExceptions ?? new List<Exception>();

                    // Nested aggregates are flattened so the source sees individual exceptions,
                    // for example two handlers throwing one and three inner faults give four
                    // entries.
                    var innerAggregateException = ex as AggregateException;
                    if (innerAggregateException != null)
                        collectedExceptions.AddRange(innerAggregateException.Flatten().InnerExceptions);
                    else
                        collectedExceptions.Add(ex);
                }
            }

            if (collectedExceptions != null)
                throw collectedExceptions.Count == 1 ? collectedExceptions[0] : new AggregateException(collectedExceptions.ToArray());
        }

        /// <inheritdoc/>
        protected abstract object ConvertArgs(TArgs originalArgs);

        /// <inheritdoc/>
        protected abstract Task OnSingleInvokeAsync(Delegate handler, object sender, object args);

        /// <inheritdoc/>
        public override void RegisterAtSource()
        {
            _source.RegisterToken(this);
        }

        /// <inheritdoc/>
        public override void UnregisterFromSource()
        {
            _source.UnregisterToken(this.Id);
        }

        /// <inheritdoc/>
        public override bool IsSourceValid()
        {
            // Reading Id is only a reachability probe; any exception, such as from a remote proxy
            // whose domain is gone, counts as an invalid source.
            try
            {
                // ReSharper disable once UnusedVariable
                var id = _source.Id;

                return true;
            }
            catch 
            {
            }

            return false;
        }
    }
}
