/*
 * Receives a device event as a CdsDeviceEventArgsGeneratedRemoteObject and raises it on a local
 * EventHandler<CdsDeviceEventArgs>, in two classes with identical code. Invoke turns the remote
 * arguments into a local adapter through CdsDeviceEventArgsObjectCreator0.CreateGeneratedAdapter,
 * then calls the stored handler with the wrapped ICdsDeviceEventsGeneratedAdapter as sender.
 * Dispose clears the handler and the sender and unregisters the object as a sponsor from its
 * remoting lease. After that, Invoke still converts the arguments but calls nothing.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// This class makes it possible to pass the contents of a generated contract event's
    /// SerializableEventHandlerContainer as an argument to a generic event.
    /// </summary>
    public class DevicePluggingICdsDeviceEventsEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        
    	/// <summary>
    	/// Passed to the handler as the sender, so subscribers see this adapter rather than the
    	/// remote object itself.
    	/// </summary>
    	private ICdsDeviceEventsGeneratedAdapter _wrappedObject;
        /// <summary>
        /// Used only in Invoke, to convert the incoming arguments.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;
        // The handler this remote object forwards to.
        private EventHandler<CdsDeviceEventArgs> _eventHandler;
        
        public DevicePluggingICdsDeviceEventsEventGeneratedRemoteObject(ICdsDeviceEventsGeneratedAdapter wrappedObject, EventHandler<CdsDeviceEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
        {
        	_wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
    	public void Invoke(CdsDeviceEventArgsGeneratedRemoteObject eventArgsRemoteObject)
        {
            // Null or invalid remote arguments come back from the creator as null, so the handler
            // then receives null args. The cast expects the returned adapter to be a
            // CdsDeviceEventArgs.
            CdsDeviceEventArgs argsToAddIn = (CdsDeviceEventArgs)CdsDeviceEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject,_serviceLibrary);
            // The handler is null after Dispose, so the call is skipped.
            if (_eventHandler != null) _eventHandler(_wrappedObject, argsToAddIn);
        }
    	public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only the disposing path does any work; with false, nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if(disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                // ContractBase is a MarshalByRefObject and an ISponsor, so this object can have a
                // lease on which it is registered as a sponsor.
                System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
                if (lease != null)
                {
                    try
                    {
                        // Any exception from unregistering is ignored, so Dispose does not fail at
                        // this step.
                        lease.Unregister(this);
                    }
                    catch { }
                }
            }
        }
    }
    /// <summary>
    /// Differs from DevicePluggingICdsDeviceEventsEventGeneratedRemoteObject only in name, so the
    /// comments there apply here.
    /// </summary>
    public class DevicePluggedICdsDeviceEventsEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        
    	private ICdsDeviceEventsGeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        // The handler this remote object forwards to.
        private EventHandler<CdsDeviceEventArgs> _eventHandler;
        
        public DevicePluggedICdsDeviceEventsEventGeneratedRemoteObject(ICdsDeviceEventsGeneratedAdapter wrappedObject, EventHandler<CdsDeviceEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
        {
        	_wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
    	public void Invoke(CdsDeviceEventArgsGeneratedRemoteObject eventArgsRemoteObject)
        {
            CdsDeviceEventArgs argsToAddIn = (CdsDeviceEventArgs)CdsDeviceEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject,_serviceLibrary);
            if (_eventHandler != null) _eventHandler(_wrappedObject, argsToAddIn);
        }
    	public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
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
                        lease.Unregister(this);
                    }
                    catch { }
                }
            }
        }
    }
}
