using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    /// <summary>
    /// Represents a base class for an event token.
    /// </summary>
    /// <typeparam name="TSender">The type of the sender.</typeparam>
    /// <typeparam name="TArgs">The type of the event argument.</typeparam>
    /// <seealso cref="EventTokenBase" />
    /// <seealso cref="IEventToken{TSender, TArgs}"/>
    [IgnoreType]
    public abstract class EventTokenBase<TSender, TArgs> : EventTokenBase, IEventToken<TSender, TArgs>
    {
        /// <summary>
        /// May be null; register, unregister and validity calls then throw, which AddHander and
        /// Dispose swallow.
        /// </summary>
        private readonly IEventSource<TSender, TArgs> _source;

        /// <summary>
        /// Initializes a new instance of the <see cref="EventTokenBase{TSender,TArgs}" /> class.
        /// </summary>
        /// <param name="source">The event source the token is associated to (can be <c>null</c>).</param>
        /// <param name="handler">An optional handle that is part of the invocation chain.</param>
        protected EventTokenBase(IEventSource<TSender, TArgs> source, Delegate handler = null)
        {
            _source = source;

            // Adding here registers the token at the source during construction, before a derived
            // constructor has run.
            if (handler != null)
                AddHander(handler);
        }

        void IEventToken<TSender, TArgs>.Invoke(TSender sender, TArgs args)
        {
            // A snapshot of the handler list is taken so handlers changing during the invoke
            // affect only later invokes.
            var invocationList = InvokedHandler?.GetInvocationList();

            if (invocationList == null)
                return;

            List<Exception> collectedExceptions = null;

            // Arguments are converted once and the same object goes to every handler.
            var convertedArgs = ConvertArgs(args);

            foreach (var handler in invocationList)
                try
                {
                    // Every handler runs even after an earlier one throws.
                    OnSingleInvoke(handler, sender, convertedArgs);
                }
                catch (Exception ex)
                {
                    collectedExceptions = collectedExceptions ?? new List<Exception>();

                    var innerAggregateException = ex as AggregateException;
                    // Aggregates are flattened so the source collects individual exceptions rather
                    // than nested wrappers.
                    if (innerAggregateException != null)
                        collectedExceptions.AddRange(innerAggregateException.Flatten().InnerExceptions);
                    else
                        collectedExceptions.Add(ex);
                }

            if (collectedExceptions != null)
                throw collectedExceptions.Count == 1 ? collectedExceptions[0] : new AggregateException(collectedExceptions.ToArray());
        }

        /// <summary>
        /// Converts the original event arguments into the arguments passed to the handlers.
        /// </summary>
        /// <param name="originalArgs">The original event arguments.</param>
        /// <returns>The converted arguments.</returns>
        protected abstract object ConvertArgs(TArgs originalArgs);

        /// <summary>
        /// Invokes a single handler of the invocation chain.
        /// </summary>
        /// <param name="handler">The handler to invoke.</param>
        /// <param name="sender">The event sender.</param>
        /// <param name="args">The converted event arguments.</param>
        protected abstract void OnSingleInvoke(Delegate handler, object sender, object args);

        /// <inheritdoc />
        public override void RegisterAtSource()
        {
            _source.RegisterToken(this);
        }

        /// <inheritdoc />
        public override void UnregisterFromSource()
        {
            _source.UnregisterToken(Id);
        }

        /// <inheritdoc/>
        public override bool IsSourceValid()
        {
            // Only reachability is tested; any exception while reading Id, including a remoting
            // failure, means the source is invalid.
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
