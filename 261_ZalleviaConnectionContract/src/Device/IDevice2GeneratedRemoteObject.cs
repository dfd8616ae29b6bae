/*
 * Holds the remote side of DeviceFunctionAdded and DeviceFunctionRemoved subscriptions made
 * through IDevice2GeneratedAdapter. Each instance pairs one local handler with the adapter it
 * reports as sender. Invoke rebuilds the event args from their remote form and calls the handler.
 * Dispose clears both references and unregisters the object from its lease, after which Invoke
 * does nothing.
 */
#pragma warning disable CS1591

using System;
using System.Windows;
using Zallevia.Plugin.Contract.Services;
using Contract = System.AddIn.Contract;
using Pipeline = System.AddIn.Pipeline;

namespace Zallevia.Connection.Contract.Device
{
    /// <summary>
    /// Created only by IDevice2GeneratedAdapter.DeviceFunctionAdded's add accessor, which also owns
    /// its disposal.
    /// </summary>
    public class DeviceFunctionAddedIDevice2EventGeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, IDisposable
    {
        /// <summary>
        /// This is the sender handed to the handler. Handlers therefore see the IDevice2 adapter,
        /// not a remote object.
        /// </summary>
        private Zallevia.Connection.Contract.Device.IDevice2GeneratedAdapter _wrappedObject;
        private EventHandler<Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs> _eventHandler;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        public DeviceFunctionAddedIDevice2EventGeneratedRemoteObject(Zallevia.Connection.Contract.Device.IDevice2GeneratedAdapter wrappedObject, EventHandler<Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(Zallevia.Connection.Contract.Device.DeviceFunctionEventArgsGeneratedRemoteObject eventArgsRemoteObject)
        {
            // The incoming args remote object is turned back into a DeviceFunctionEventArgs
            // adapter before the handler sees it.
            var eventArgs = (Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs)Zallevia.Connection.Contract.Device.DeviceFunctionEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
            // The null-conditional makes Invoke a silent no-op once Dispose has cleared the
            // handler.
            _eventHandler?.Invoke(_wrappedObject, eventArgs);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Only the explicit path does any work; Dispose(false) leaves everything as is.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                
                _eventHandler = null;
                _wrappedObject = null;
                // Unregistering this object as a sponsor of its own lease lets the lease lapse.
                // Errors from Unregister are ignored, and a missing lease ends disposal early.
                var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if(lease == null) return;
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


    /// <summary>
    /// Counterpart for DeviceFunctionRemoved, owned by that event's add and remove accessors. Its
    /// Invoke and Dispose follow the same rules as above.
    /// </summary>
    public class DeviceFunctionRemovedIDevice2EventGeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, IDisposable
    {
        private Zallevia.Connection.Contract.Device.IDevice2GeneratedAdapter _wrappedObject;
        private EventHandler<Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs> _eventHandler;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        public DeviceFunctionRemovedIDevice2EventGeneratedRemoteObject(Zallevia.Connection.Contract.Device.IDevice2GeneratedAdapter wrappedObject, EventHandler<Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(Zallevia.Connection.Contract.Device.DeviceFunctionEventArgsGeneratedRemoteObject eventArgsRemoteObject)
        {
            var eventArgs = (Zallevia.Connection.Contract.Device.DeviceFunctionEventArgs)Zallevia.Connection.Contract.Device.DeviceFunctionEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
            _eventHandler?.Invoke(_wrappedObject, eventArgs);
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
                
                _eventHandler = null;
                _wrappedObject = null;
                var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if(lease == null) return;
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
