using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    /// <summary>
    /// Provides common functionality for event sources.
    /// </summary>
    /// <typeparam name="TEventToken">The type of the event token.</typeparam>
    [IgnoreType]
    public class EventSourceBase<TEventToken>
        where TEventToken : IIdentity<Guid>
    {
        private readonly Action<TEventToken> _tokenRegistered;

        private readonly Action<TEventToken> _tokenUnregistered;
        private readonly object _syncRoot = new object();

        /// <summary>
        /// Stays null while no token is registered and is reset to null when the last token leaves,
        /// so null and empty both mean no tokens.
        /// </summary>
        private Dictionary<Guid, TEventToken> _tokens;

        /// <summary>
        /// Initializes a new instance of the <see cref="EventSourceBase{TEventToken}"/> class.
        /// </summary>
        /// <param name="tokenRegistered">An optional delegate that is invoked once a token is registered.</param>
        /// <param name="tokenUnregistered">An optional delegate that is invoked once a token is unregistered.</param>
        public EventSourceBase(Action<TEventToken> tokenRegistered, Action<TEventToken> tokenUnregistered)
        {
            _tokenRegistered = tokenRegistered;
            _tokenUnregistered = tokenUnregistered;
        }

        /// <summary>
        /// Gets the unique id of this instance.
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();

        /// <summary>
        /// Gets an array containing all registered tokens. If no tokens are registered, an empty array is returned.
        /// </summary>
        public TEventToken[] Tokens
        {
            get
            {
                lock (_syncRoot)
                    return _tokens?.Values.ToArray() ?? Array.Empty<TEventToken>();
            }
        }

        /// <summary>
        /// Gets the number of invocation handlers registered.
        /// </summary>
        public int TokenCount
        {
            get
            {
                lock (_syncRoot)
                    return _tokens?.Count ?? 0;
            }
        }

        /// <summary>
        /// Registers a new event token.
        /// </summary>
        /// <param name="eventToken">The event token.</param>
        public void RegisterToken(TEventToken eventToken)
        {
            if (eventToken == null)
                throw new ArgumentNullException(nameof(eventToken));

            lock (_syncRoot)
            {
                if (_tokens == null)
                    _tokens = new Dictionary<Guid, TEventToken>();

                // Dictionary.Add throws on a duplicate id, so registering the same token twice
                // fails instead of being invoked twice.
                _tokens.Add(eventToken.Id, eventToken);
            }

            // The callback runs outside the lock so it can call back into this source without
            // deadlocking.
            OnTokenRegistered(eventToken);
        }

        /// <summary>
        /// Invokes the delegate passed for token registrations.
        /// </summary>
        /// <param name="token">The event token.</param>
        protected virtual void OnTokenRegistered(TEventToken token)
        {
            _tokenRegistered?.Invoke(token);
        }

        /// <summary>
        /// Invokes the delegate passed for token unregistrations.
        /// </summary>
        /// <param name="token">The event token.</param>
        protected virtual void OnTokenUnregistered(TEventToken token)
        {
            _tokenUnregistered?.Invoke(token);
        }

        /// <summary>
        /// Unregisters a registered event token.
        /// </summary>
        /// <param name="tokenId">The token id.</param>
        /// <returns>True if the token was removed, otherwise false (e.g. token was unknown).</returns>
        public bool UnregisterToken(Guid tokenId)
        {
            bool result;
            TEventToken token;
            lock (_syncRoot)
            {
                // An unknown id returns false without raising the unregistered callback.
                if (_tokens == null || !_tokens.TryGetValue(tokenId, out token))
                    return false;

                result = _tokens.Remove(tokenId);
                // Dropping the empty dictionary lets GetTokens and TokenCount treat the no-token
                // state uniformly.
                if (_tokens.Count == 0)
                    _tokens = null;
            }

            // Called after the lock is released so the callback may re-enter the source.
            OnTokenUnregistered(token);

            return result;
        }

        /// <summary>
        /// Provides the tokens for invoked.
        /// </summary>
        /// <returns>An enumerable of token objects, or <c>null</c> if no tokens are registered.</returns>
        protected System.Collections.Generic.IEnumerable<TEventToken> GetTokens()
        {
            lock (_syncRoot)
            {
                // Null rather than an empty sequence lets callers skip invocation and argument
                // creation entirely.
                return _tokens == null || _tokens.Count == 0 ? null : _tokens.Values.ToArray();
            }
        }

        /// <summary>
        /// Processes an exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="token">The token that the exception is associated with.</param>
        /// <param name="collectedExceptions">An list of collected exceptions to append the exception to. If the list reference is <c>null</c>
        /// the list will be created.</param>
        protected void ProcessException(Exception ex, TEventToken token, ref List<Exception> collectedExceptions)
        {
            if (ex == null)
                return;

            // target invocations basically tell that the method that was called threw an exception.
            if (ex is TargetInvocationException)
            {
                // Unwraps reflection wrappers so the handler's own exception is reported or used
                // for removal.
                ProcessException(ex.InnerException, token, ref collectedExceptions);
                return;
            }

            // event handlers can throw aggregated exceptions which need to be dissolved
            var aggregatedException = ex as AggregateException;
            if (aggregatedException != null)
            {
                // Each inner exception is processed on its own, so a remoting failure nested in an
                // aggregate still removes the token.
                foreach (var innerException in aggregatedException.Flatten().InnerExceptions)
                    ProcessException(innerException, token, ref collectedExceptions);
                return;
            }

            // These failures mean the token's side is gone; the token is removed and the exception
            // is deliberately not collected.
            if (ex is AppDomainUnloadedException || ex is RemotingException)
            {
                bool removed;
                lock (_syncRoot)
                {
                    if (_tokens == null)
                        return;

                    // Searches by value because the caller has the token, not its key; if nothing
                    // matches, the default key is removed, which is a no-op.
                    var item = _tokens.FirstOrDefault(t => Equals(t.Value, token));
                    removed = _tokens.Remove(item.Key);
                }

                // Called after the lock is released so the callback may re-enter the source.
                if (removed)
                    OnTokenUnregistered(token);
            }
            else
            {
                // to be fair, all exceptions are collected and thrown as aggregated exception.
                if (collectedExceptions == null)
                    collectedExceptions = new List<Exception>();

                // Collection lets every remaining token run before anything is thrown.
                collectedExceptions.Add(ex);
            }
        }
    }
}
