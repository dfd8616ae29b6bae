/*
 * Bridges a local EventHandler<CdsOnlineDeviceConnectionState> subscription to its remote object.
 * Handler is the method to subscribe, and each call passes the connection state unchanged to
 * ConnectionStateChangedICdsOnlineDeviceHostEventGeneratedRemoteObject.Invoke.
 */
#pragma warning disable 1591

namespace Zallevia.CoDeSys.Contract {
    
    
    public class ConnectionStateChangedICdsOnlineDeviceHostEventGeneratedAdapter {
        
        private readonly global::Zallevia.CoDeSys.Contract.ConnectionStateChangedICdsOnlineDeviceHostEventGeneratedRemoteObject _wrappedObject;
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        public ConnectionStateChangedICdsOnlineDeviceHostEventGeneratedAdapter(global::Zallevia.CoDeSys.Contract.ConnectionStateChangedICdsOnlineDeviceHostEventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                // The handle takes a lifetime token on the remote object for as long as the handle
                // exists. With a null wrapped object, the handle stays null.
                this._handle = new global::System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        /// <summary>
        /// sender is dropped, and the remote side raises the event with its own wrapped host
        /// adapter as sender. A null wrapped object makes this throw on the first event.
        /// </summary>
        public void Handler(object sender, global::Zallevia.CoDeSys.Contract.CdsOnlineDeviceConnectionState args) {
            this._wrappedObject.Invoke(args);
        }
    }
}
#pragma warning restore 1591
