/*
 * Receive AfterApplicationLogin and AfterApplicationLogout notifications on the far side of the
 * pipeline and re-raise them as ordinary EventHandler<CdsOnlineEventArgs> events. Each Invoke gets
 * a CdsOnlineEventArgsGeneratedRemoteObject, rebuilds a CdsOnlineEventArgs from it through
 * CdsOnlineEventArgsObjectCreator0.CreateGeneratedAdapter, and calls the stored handler with the
 * ICdsOnlineEventsGeneratedAdapter as sender. Both classes share the same dispose pattern: clear
 * the handler and sender, then unregister from the remoting lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

#pragma warning disable 1591

namespace Zallevia.CoDeSys.Contract
{
    public class AfterApplicationLoginICdsOnlineEventsEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        /// <summary>
        /// Passed to the handler as sender in place of whatever object raised the event on the
        /// other side.
        /// </summary>
        private ICdsOnlineEventsGeneratedAdapter _wrappedObject;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.EventHandler<global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgs> _eventHandler;
        public AfterApplicationLoginICdsOnlineEventsEventGeneratedRemoteObject(ICdsOnlineEventsGeneratedAdapter wrappedObject, EventHandler<CdsOnlineEventArgs> eventHandler, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(CdsOnlineEventArgsGeneratedRemoteObject eventArgsRemoteObject)
        {
            // The adapter is built before the handler check, so the conversion still runs after
            // Dispose has cleared the handler.
            CdsOnlineEventArgs eventArgs = (CdsOnlineEventArgs)CdsOnlineEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
            if (_eventHandler != null)
            {
                // This runs synchronously. An exception thrown by the handler propagates back to
                // the caller of Invoke.
                _eventHandler(_wrappedObject, eventArgs);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clearing the handler makes every later Invoke raise nothing and drops this
                // object's reference to the subscriber.
                _eventHandler = null;
                _wrappedObject = null;

                // unregister this object from lifetime system to let garbage collector free the resources;
                System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if (null == lease)
                {
                    return;
                }
                try
                {
                    // Any Unregister failure is ignored so Dispose does not throw.
                    lease.Unregister(this);
                }
                catch
                {
                }
            }
        }
    }
    /// <summary>
    /// This class matches the login class except for its name and the event it serves. A change to
    /// one must be mirrored in the other to keep both events behaving alike.
    /// </summary>
    public class AfterApplicationLogoutICdsOnlineEventsEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private ICdsOnlineEventsGeneratedAdapter _wrappedObject;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.EventHandler<global::Zallevia.CoDeSys.Contract.CdsOnlineEventArgs> _eventHandler;
        public AfterApplicationLogoutICdsOnlineEventsEventGeneratedRemoteObject(ICdsOnlineEventsGeneratedAdapter wrappedObject, EventHandler<CdsOnlineEventArgs> eventHandler, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(CdsOnlineEventArgsGeneratedRemoteObject eventArgsRemoteObject)
        {
            // As in the login class, the remote args are rebuilt into an adapter and the original
            // sender is replaced by _wrappedObject.
            CdsOnlineEventArgs eventArgs = (CdsOnlineEventArgs)CdsOnlineEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
            if (_eventHandler != null)
            {
                _eventHandler(_wrappedObject, eventArgs);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After this, Invoke still converts the args but no longer calls anything.
                _eventHandler = null;
                _wrappedObject = null;

                // unregister this object from lifetime system to let garbage collector free the resources;
                System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if (null == lease)
                {
                    return;
                }
                try
                {
                    lease.Unregister(this);
                }
                catch
                {
                }
            }
        }
    }
}
#pragma warning restore 1591
