/*
 * Carries the string-valued ActionReported event of ICoDeSys across the contract boundary in two
 * steps. ActionReportedICoDeSysEventGeneratedAdapter offers a Handler with the (sender, string)
 * signature and forwards each call to its remote object. It holds a ContractHandle so that the
 * remote object's lifetime token stays acquired while the adapter lives. The remote object then
 * calls its stored EventHandler<string> with its ICoDeSysGeneratedAdapter as sender. Dispose
 * clears both and unregisters the object from its remoting lease.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// This class is the adapter class for the ActionReported event of ICoDeSys.
    /// Converts handler signatures.
    /// </summary>
    public class ActionReportedICoDeSysEventGeneratedAdapter
    {
        private readonly ActionReportedICoDeSysEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Kept only to hold the lifetime token on the remote object; nothing here reads it
        /// afterwards.
        /// </summary>
        private ContractHandle _handle;
        
        public ActionReportedICoDeSysEventGeneratedAdapter(ActionReportedICoDeSysEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            // With a null remote object, no handle is acquired.
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }
        
        /// <summary>
        /// The incoming sender is dropped, and the remote object supplies its own. There is no null
        /// check here, so this expects a non-null wrapped object.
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
    public class ActionReportedICoDeSysEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        
    	private ICoDeSysGeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        // The handler this remote object forwards to.
        private EventHandler<string> _eventHandler;
        
        public ActionReportedICoDeSysEventGeneratedRemoteObject(ICoDeSysGeneratedAdapter wrappedObject, EventHandler<string> eventHandler, ServiceTypeLibrary serviceLibrary)
        {
        	_wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
    	public void Invoke(System.String args)
        {
            // Once Dispose has cleared the handler, calls are ignored.
            if (_eventHandler != null) _eventHandler(_wrappedObject, args);
        }
    	public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Releases only when disposing is true.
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
                        // A failure to unregister is swallowed so that disposal completes.
                        lease.Unregister(this);
                    }
                    catch { }
                }
            }
        }
    }
}
