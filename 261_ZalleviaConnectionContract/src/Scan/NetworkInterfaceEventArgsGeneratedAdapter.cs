/*
 * Carries NetworkInterfaceEventArgs across the add-in boundary.
 * NetworkInterfaceEventArgsGeneratedRemoteObject wraps the real args on the side that raises the
 * event. NetworkInterfaceEventArgsGeneratedAdapter subclasses NetworkInterfaceEventArgs on the
 * receiving side and reads every property through the remote object. Action crosses as a plain
 * enum value, while NetworkInterface is wrapped and unwrapped by INetworkInterfaceObjectCreator0
 * on each read. The NetworkInterfacesChanged event objects receive the remote object and turn it
 * into this adapter before calling subscribers.
 */
namespace Zallevia.Connection.Contract.Scan {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    using System.Linq;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Connection.Contract.Scan;
    
    
    public class NetworkInterfaceEventArgsGeneratedAdapter : Zallevia.Connection.Contract.Scan.NetworkInterfaceEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private NetworkInterfaceEventArgsGeneratedRemoteObject _remoteObject;
        
        public NetworkInterfaceEventArgsGeneratedAdapter(NetworkInterfaceEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) : 
                base() {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            // Only a non-null remote object gets a contract handle; otherwise the adapter reports
            // invalid and its creator returns null.
            if ((remoteObject != null)) {
                this._handle = new System.AddIn.Pipeline.ContractHandle(remoteObject);
            }
            else {
                this._handle = null;
            }
        }
        
        public override Zallevia.Connection.Contract.Scan.INetworkInterface NetworkInterface {
            get {
                // Each read builds a new adapter, so two reads return different instances; the
                // result is null when the remote side holds no interface or the wrapper is
                // invalid.
                return ((Zallevia.Connection.Contract.Scan.INetworkInterface)(Zallevia.Connection.Contract.Scan.INetworkInterfaceObjectCreator0.CreateGeneratedAdapter(this._remoteObject.NetworkInterface, this._serviceLibrary)));
            }
        }
        
        public override System.ComponentModel.CollectionChangeAction Action {
            get {
                // CollectionChangeAction is an enum, so the value is copied across with no
                // wrapping.
                return this._remoteObject.Action;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return this._remoteObject != null;
        }
        
        /// <summary>
        /// Exceptions from disposing the handle are ignored, including a null handle; clearing
        /// _remoteObject makes the adapter report invalid. The finalizer calls this as well.
        /// </summary>
        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (System.Exception) {
            }
            _remoteObject = null;
        }
        
        ~NetworkInterfaceEventArgsGeneratedAdapter() {
            Destroy();
        }
    }
    
    public class NetworkInterfaceEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private Zallevia.Connection.Contract.Scan.NetworkInterfaceEventArgs _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public NetworkInterfaceEventArgsGeneratedRemoteObject(Zallevia.Connection.Contract.Scan.NetworkInterfaceEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) : 
                base() {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public object NetworkInterface {
            get {
                // A new remote object is created on every read, and it is null when the real args
                // carry no network interface.
                return Zallevia.Connection.Contract.Scan.INetworkInterfaceObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.NetworkInterface, this._serviceLibrary);
            }
        }
        
        public System.ComponentModel.CollectionChangeAction Action {
            get {
                return this._baseObject.Action;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return !(this._baseObject == null);
        }
        
        /// <summary>
        /// Once the last token is revoked, the lease registration is dropped with errors ignored,
        /// and a non-public Cancel method on the lease is invoked by reflection if the lease's type
        /// defines one.
        /// </summary>
        protected override void OnFinalRevoke() {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((lease == null)) {
                return;
            }
            try {
                lease.Unregister(this);
            }
            catch {
            }
            var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            method?.Invoke(lease, null);
        }
    }
}
