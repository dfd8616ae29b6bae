using System;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    /// <summary>
    /// Represents an asynchronous event source that allows invoking event tokens and handling exceptions.
    /// </summary>
    /// <typeparam name="TSender">The type of the event sender.</typeparam>
    /// <typeparam name="TArgs">The type of the event arguments.</typeparam>
    [IgnoreType]
    public class AsyncEventSource<TSender, TArgs> : EventSourceBase<IAsyncEventToken<TSender, TArgs>>, IAsyncEventSource<TSender, TArgs>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncEventSource{TSender,TArgs}"/> class.
        /// </summary>
        /// <param name="tokenRegistered">An optional delegate that is invoked once a token is registered.</param>
        /// <param name="tokenUnregistered">An optional delegate that is invoked once a token is unregistered.</param>
        public AsyncEventSource(Action<IAsyncEventToken<TSender, TArgs>> tokenRegistered = null, Action<IAsyncEventToken<TSender, TArgs>> tokenUnregistered = null)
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
        public Task InvokeAsync(TSender sender, Func<TArgs> createArgs, Func<Exception, bool> exceptionHandler = null)
        {
            // GetTokens returns a snapshot array, so handlers may register or unregister tokens
            // during the invoke without breaking the loop below.
            var tokens = GetTokens();
            // The factory is called once here, not once per token, so every token receives the
            // same argument instance despite what the parameter text says.
            return tokens == null ? Task.CompletedTask : InvokeAsync(tokens, sender, createArgs == null ? default(TArgs) : createArgs(), exceptionHandler);
        }

        /// <summary>
        /// Invokes all registered event tokens.
        /// </summary>
        /// <param name="sender">The event sender (can be set to <c>null</c> to anonymize the event - no sender is passed).</param>
        /// <param name="args">The event arguments.</param>
        /// <param name="exceptionHandler">An optional exception handler that can be used to intercept exceptions raised by the event invocation. If not delegate is set
        ///     all exceptions are thrown. If a delegate is set, aggregated exceptions are handled by the exception hadler. Returning false in the exception handler will cause all
        ///     exceptions to be redirected. Returning true will suppress the exceptions.</param>
        public Task InvokeAsync(TSender sender, TArgs args, Func<Exception, bool> exceptionHandler = null)
        {
            var tokens = GetTokens();
            return tokens == null ? Task.CompletedTask : InvokeAsync(tokens, sender, args, exceptionHandler);
        }

        /// <summary>
        /// Tokens are awaited one after another, so a slow handler delays every later token and no
        /// two tokens run at the same time.
        /// </summary>
        private async Task InvokeAsync(System.Collections.Generic.IEnumerable<IAsyncEventToken<TSender, TArgs>> tokens, TSender sender, TArgs args,
            Func<Exception, bool> exceptionHandler)
        {
            System.Collections.Generic.List<Exception> collectedExceptions = null;

            // A failing token does not stop the loop; every token is awaited before any exception
            // surfaces.
            foreach (var token in tokens)
            {
                try
                {
                    await token.InvokeAsync(sender, args);
                }
                catch (Exception ex)
                {
                    // ProcessException may remove the token when its source domain has gone away;
                    // such failures are dropped rather than collected.
                    ProcessException(ex, token, ref collectedExceptions);
                }
            }

            if (collectedExceptions != null)
            {
                // A single failure is rethrown as is so callers can catch its concrete type; two
                // or more are wrapped in one AggregateException.
                var exception = collectedExceptions.Count == 1 ? collectedExceptions[0] : new AggregateException(collectedExceptions.ToArray());

                // With no handler, or a handler that returns false, the exception is thrown from
                // the returned task; true swallows it.
                if (exceptionHandler == null || !exceptionHandler(exception))
                    throw exception;
            }
        }
    }
}
