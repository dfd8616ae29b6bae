using System;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    /// <summary>
    /// Represents a synchronous event source that allows invoking event tokens and handling exceptions.
    /// </summary>
    /// <typeparam name="TSender">The type of the event sender.</typeparam>
    /// <typeparam name="TArgs">The type of the event arguments.</typeparam>
    [IgnoreType]
    public class EventSource<TSender, TArgs> : EventSourceBase<IEventToken<TSender, TArgs>>, IEventSource<TSender, TArgs>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EventSource{TSender,TArgs}"/> class.
        /// </summary>
        /// <param name="tokenRegistered">An optional delegate that is invoked once a token is registered.</param>
        /// <param name="tokenUnregistered">An optional delegate that is invoked once a token is unregistered.</param>
        public EventSource(Action<IEventToken<TSender, TArgs>> tokenRegistered = null, Action<IEventToken<TSender, TArgs>> tokenUnregistered = null)
            : base(tokenRegistered, tokenUnregistered)
        {
        }

        /// <summary>
        /// Invokes all registered event tokens.
        /// </summary>
        /// <param name="sender">The event sender (can be set to <c>null</c> to anonymize the event - no sender is passed).</param>
        /// <param name="createArgs">A factory that can be provides the event arguments for the invoke (the factory will be invoked for each token). When <c>null</c> is passed the
        ///     default instance of arguments is taken.</param>
        /// <param name="exceptionHandler">An optional exception handler that can be used to intercept exceptions raised by the event invocation. If not delegate is set
        ///     all exceptions are thrown. If a delegate is set, aggregated exceptions are handled by the exception hadler. Returning false in the exception handler will cause all
        ///     exceptions to be redirected. Returning true will suppress the exceptions.</param>
        public void Invoke(TSender sender, Func<TArgs> createArgs, Func<Exception, bool> exceptionHandler = null)
        {
            // A null result means no tokens, so the argument factory is never called in that case.
            var tokens = GetTokens();
            if (tokens != null)
                Invoke(tokens, sender, createArgs == null ? default(TArgs) : createArgs(), exceptionHandler);
        }

        /// <summary>
        /// Invokes all registered event tokens.
        /// </summary>
        /// <param name="sender">The event sender (can be set to <c>null</c> to anonymize the event - no sender is passed).</param>
        /// <param name="args">The event arguments.</param>
        /// <param name="exceptionHandler">An optional exception handler that can be used to intercept exceptions raised by the event invocation. If not delegate is set
        ///     all exceptions are thrown. If a delegate is set, aggregated exceptions are handled by the exception hadler. Returning false in the exception handler will cause all
        ///     exceptions to be redirected. Returning true will suppress the exceptions.</param>
        public void Invoke(TSender sender, TArgs args, Func<Exception, bool> exceptionHandler = null)
        {
            var tokens = GetTokens();
            if (tokens != null)
                Invoke(tokens, sender, args, exceptionHandler);
        }

        /// <summary>
        /// Tokens run in snapshot order; one throwing does not prevent the others from running.
        /// </summary>
        private void Invoke(IEnumerable<IEventToken<TSender, TArgs>> tokens, TSender sender, TArgs args, Func<Exception, bool> exceptionHandler)
        {
            List<Exception> collectedExceptions = null;

            foreach (var token in tokens)
            {
                try
                {
                    token.Invoke(sender, args);
                }
                catch (Exception ex)
                {
                    // Remoting and unloaded-domain failures remove the token and are not reported;
                    // everything else is collected.
                    ProcessException(ex, token, ref collectedExceptions);
                }
            }

            if (collectedExceptions != null)
            {
                // A single exception is rethrown unwrapped; more than one become one
                // AggregateException.
                var exception = collectedExceptions.Count == 1 ? collectedExceptions[0] : new AggregateException(collectedExceptions.ToArray());
                // The handler sees the combined exception once; returning true suppresses it and
                // false rethrows it.
                if (exceptionHandler == null || !exceptionHandler(exception))
                    throw exception;
            }
        }
    }
}
