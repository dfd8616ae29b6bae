using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    /// <summary>
    /// Represents an event token.
    /// </summary>
    /// <seealso cref="IDisposable"/>
    [IgnoreType]
    public abstract class EventTokenBase : IIdentity<Guid>, IDisposable
    {
        private readonly object _syncRoot = new object();

        /// <summary>
        /// Null means no handlers and is the state in which the token is not registered at its
        /// source.
        /// </summary>
        private Delegate _invokedHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="EventTokenBase"/> class.
        /// </summary>
        protected EventTokenBase()
            : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventTokenBase"/> class.
        /// </summary>
        /// <param name="id">The unique id of the token.</param>
        protected EventTokenBase(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// Gets the unique id of the event token.
        /// </summary>
        public Guid Id { get; }
        
        /// <summary>
        /// Gets the invoked event handler.
        /// </summary>
        public Delegate InvokedHandler => _invokedHandler;

        /// <summary>
        /// Adds an invocation handler to the token.
        /// </summary>
        /// <param name="handler">The invocation handler.</param>
        public void AddHander(Delegate handler)
        {
            lock (_syncRoot)
            {
                var oldInvocationList = _invokedHandler;

                // Combine and Remove return new delegates, so a reader that already captured
                // InvokedHandler keeps a stable list.
                _invokedHandler = Delegate.Combine(_invokedHandler, handler);

                // check if there was no invocation list before but now is: this is the moment for registering the token
                if (oldInvocationList == null && _invokedHandler != null)
                    try
                    {
                        // Failures are swallowed; a source that cannot be reached leaves the token
                        // holding handlers but unregistered.
                        RegisterAtSource();
                    }
                    catch
                    {
                    }
            }
        }

        /// <summary>
        /// Removes an invocation handler to the token.
        /// </summary>
        /// <param name="handler">The invocation handler.</param>
        public void RemoveHander(Delegate handler)
        {
            lock (_syncRoot)
            {
                var invocationListBeforeRemove = _invokedHandler;

                // Removing a handler that is not attached leaves the list unchanged and triggers
                // nothing.
                _invokedHandler = Delegate.Remove(_invokedHandler, handler);

                // check if the token had handlers before but not any any more: this is the moment to unregister the token
                if (invocationListBeforeRemove != null && _invokedHandler == null)
                    try
                    {
                        UnregisterFromSource();
                    }
                    catch
                    {
                    }
            }
        }

        /// <summary>
        /// Gets a value indicating whether any handler is attached to the token.
        /// </summary>
        public bool HasHandlersAttached => _invokedHandler != null;

        /// <summary>
        /// Determines whether the event source of the token is still reachable.
        /// </summary>
        /// <returns><c>true</c> if the source is valid, otherwise <c>false</c>.</returns>
        public abstract bool IsSourceValid();

        /// <summary>
        /// Registers the token at its event source.
        /// </summary>
        public abstract void RegisterAtSource();

        /// <summary>
        /// Unregisters the token from its event source.
        /// </summary>
        public abstract void UnregisterFromSource();

        /// <inheritdoc />
        public void Dispose()
        {
            // Finalization is never used here; Dispose(true) is the only caller shown.
            Dispose(true);
        }
        
        /// <summary>
        /// Performs the disposing of the object, depending on the method parameter.
        /// </summary>
        /// <param name="disposing"><c>True</c> is called from <see cref="Dispose()"/> method, otherwise <c>false</c> is hand over.</param>
        protected virtual void Dispose(bool disposing)
        {
            lock (_syncRoot)
            {
                // May run on a token already unregistered; the source then returns false or
                // throws, and both are ignored.
                try
                { 
                    // just for the case: token might be already unregistered
                    UnregisterFromSource();
                }
                catch
                {
                }

                // Handlers are cleared after unregistering, so the token no longer registers until
                // a handler is added again.
                _invokedHandler = null;
            }
        }
    }
}
