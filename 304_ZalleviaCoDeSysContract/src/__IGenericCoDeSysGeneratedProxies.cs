/*
 * Bridges the string-valued ActionReported event of IGenericCoDeSys with the same two-part design
 * as the ICoDeSys version. The adapter's Handler has the (sender, string) shape and passes only
 * the string on to its remote object. The adapter's ContractHandle keeps that object's lifetime
 * token acquired. The remote object calls its EventHandler<string> with the
 * IGenericCoDeSysGeneratedAdapter as sender. Its Dispose nulls the handler and sender and removes
 * the object as a sponsor from its lease.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// This class is the adapter class for the ActionReported event of IGenericCoDeSys.
    /// Converts handler signatures.
    /// </summary>
    public class ActionReportedIGenericCoDeSysEventGeneratedAdapter
    {
        private readonly ActionReportedIGenericCoDeSysEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Only holds the lifetime token for the remote object; no other shown code uses it.
        /// </summary>
        private ContractHandle _handle;
        
        public ActionReportedIGenericCoDeSysEventGeneratedAdapter(ActionReportedIGenericCoDeSysEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            // No handle is taken when the remote object is null.
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }
        
        /// <summary>
        /// Ignores the caller's sender. The remote object is dereferenced without a check, so a
        /// null one makes this throw.
        /// </summary>
        public void Handler(object sender, System.String args)
        {
            _wrappedObject.Invoke(args);
        }
    }
    /// <summary>
    /// This class makes it possible to pass the contents of a generated contract event's
    /// SerializableEventHandlerContainer as an argument to a generic event.
    /// </summary>
    public class ActionReportedIGenericCoDeSysEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        
    	private IGenericCoDeSysGeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        // The handler this remote object forwards to.
        private EventHandler<string> _eventHandler;
        
        public ActionReportedIGenericCoDeSysEventGeneratedRemoteObject(IGenericCoDeSysGeneratedAdapter wrappedObject, EventHandler<string> eventHandler, ServiceTypeLibrary serviceLibrary)
        {
        	_wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
    	public void Invoke(System.String args)
        {
            // A null handler, such as after Dispose, turns the call into a no-op.
            if (_eventHandler != null) _eventHandler(_wrappedObject, args);
        }
    	public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The false path releases nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if(disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
                if (lease != null)
                {
                    try
                    {
                        // Exceptions here are discarded so that Dispose still returns.
                        lease.Unregister(this);
                    }
                    catch { }
                }
            }
        }
    }
}
