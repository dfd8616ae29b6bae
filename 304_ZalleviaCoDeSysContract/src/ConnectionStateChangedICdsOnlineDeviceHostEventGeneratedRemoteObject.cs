/*
 * Receives connection-state notifications across the pipeline and raises them on a local
 * EventHandler, with an ICdsOnlineDeviceHostGeneratedAdapter as sender. The matching event
 * adapter's Handler calls Invoke. Dispose clears both the handler and the sender, so any later
 * Invoke does nothing, and then unregisters the object from its remoting lease. Nothing else in
 * the class clears the handler, so Dispose is the only way to stop delivery.
 */
#pragma warning disable 1591

namespace Zallevia.CoDeSys.Contract {
    using System;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public class ConnectionStateChangedICdsOnlineDeviceHostEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable {
        
        private global::Zallevia.CoDeSys.Contract.ICdsOnlineDeviceHostGeneratedAdapter _wrappedObject;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.EventHandler<global::Zallevia.CoDeSys.Contract.CdsOnlineDeviceConnectionState> _eventHandler;
        
        public ConnectionStateChangedICdsOnlineDeviceHostEventGeneratedRemoteObject(global::Zallevia.CoDeSys.Contract.ICdsOnlineDeviceHostGeneratedAdapter wrappedObject, System.EventHandler<global::Zallevia.CoDeSys.Contract.CdsOnlineDeviceConnectionState> eventHandler, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._eventHandler = eventHandler;
            this._serviceLibrary = serviceLibrary;
        }
        
        public void Invoke(global::Zallevia.CoDeSys.Contract.CdsOnlineDeviceConnectionState args) {
            // The null check matters because Dispose sets the handler to null. args pass through
            // without conversion.
            if ((this._eventHandler != null)) {
                this._eventHandler(this._wrappedObject, args);
            }
        }
        
        public void Dispose() {
            this.Dispose(true);
            // This is the standard dispose pattern: finalization is suppressed once an explicit
            // dispose has run.
            System.GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing) {
            // All cleanup sits inside the disposing branch, so Dispose(false) changes nothing.
            if (disposing) {
                this._eventHandler = null;
                this._wrappedObject = null;
                // unregister this object from lifetime system to let garbage collector free the resources;
                System.Runtime.Remoting.Lifetime.ILease l = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
                if ((l == null)) {
                    return;
                }
                try {
                    // Unregister errors are swallowed so Dispose always completes.
                    l.Unregister(this);
                }
                catch {
                }
            }
        }
    }
}
#pragma warning restore 1591
