/*
 * Carries INetworkInterfaceService across the add-in boundary. On the owning side
 * INetworkInterfaceServiceGeneratedRemoteObject wraps the real service; on the consuming side
 * INetworkInterfaceServiceGeneratedAdapter implements the interface by forwarding to that remote
 * object. An event subscription travels as a per-handler event remote object: the adapter creates
 * it and keeps it in a dictionary keyed by the delegate. The remote object pairs it with an event
 * adapter hooked to the real event and keeps that in its own dictionary. Removal finds the same
 * objects through these maps, so both sides must go through add and remove in matching pairs.
 */
namespace Zallevia.Connection.Contract.Scan {
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    using System.Linq;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Connection.Contract.Scan;
    
    
    public class INetworkInterfaceServiceGeneratedAdapter : Zallevia.Connection.Contract.Scan.INetworkInterfaceService, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        /// <summary>
        /// Holds a lifetime token on the remote contract for as long as this adapter lives; null
        /// when constructed without a remote object.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private INetworkInterfaceServiceGeneratedRemoteObject _remoteObject;
        
        /// <summary>
        /// Maps each subscribed handler delegate to the event remote object created for it, so the
        /// same delegate can later be found and unregistered.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.EventHandler<global::Zallevia.Connection.Contract.Scan.NetworkInterfaceEventArgs>, NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedRemoteObject> _NetworkInterfacesChangedINetworkInterfaceServiceDictionary = new System.Collections.Generic.Dictionary<System.EventHandler<global::Zallevia.Connection.Contract.Scan.NetworkInterfaceEventArgs>, NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedRemoteObject>();
        
        /// <summary>
        /// The handle is created only for a non-null remote object; with null,
        /// IsGeneratedPipeElementValid returns false and the object creators discard the adapter.
        /// </summary>
        public INetworkInterfaceServiceGeneratedAdapter(INetworkInterfaceServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) : 
                base() {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            if ((remoteObject != null)) {
                this._handle = new System.AddIn.Pipeline.ContractHandle(remoteObject);
            }
            else {
                this._handle = null;
            }
        }
        
        /// <summary>
        /// Forwards disposal to the real service on the other side; the contract handle is released
        /// only in Destroy.
        /// </summary>
        public void Dispose() {
            this._remoteObject.Dispose_56182074();
        }
        
        public event System.EventHandler<global::Zallevia.Connection.Contract.Scan.NetworkInterfaceEventArgs> NetworkInterfacesChanged {
            add {
                // Delegates compare by target and method, so subscribing the same handler twice
                // registers it once; a single remove then detaches it completely, unlike an
                // ordinary multicast event.
                if (this._NetworkInterfacesChangedINetworkInterfaceServiceDictionary.ContainsKey(value)) {
                    return;
                }
                NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedRemoteObject eventGeneratedRemoteObject = new NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedRemoteObject(this, value, this._serviceLibrary);
                // The map entry is recorded before the cross-boundary registration call, so remove
                // can find the event object later.
                this._NetworkInterfacesChangedINetworkInterfaceServiceDictionary.Add(value, eventGeneratedRemoteObject);
                Env.SafeInvoke(() => this._remoteObject.RegisterNetworkInterfacesChangedINetworkInterfaceServiceEvent(eventGeneratedRemoteObject));
            }
            remove {
                NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
                // For an unknown handler TryGetValue leaves the out value null, so removing a
                // handler that was never added does nothing.
                this._NetworkInterfacesChangedINetworkInterfaceServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if ((null == eventGeneratedRemoteObject)) {
                    return;
                }
                // Order matters: the real event is detached first, then the map entry is dropped,
                // and finally the event object is disposed so it clears its handler and releases
                // its lease.
                Env.SafeInvoke(() => this._remoteObject.UnregisterNetworkInterfacesChangedINetworkInterfaceServiceEvent(eventGeneratedRemoteObject));
                this._NetworkInterfacesChangedINetworkInterfaceServiceDictionary.Remove(value);
                System.IDisposable disposable = eventGeneratedRemoteObject;
                if ((disposable != null)) {
                    disposable.Dispose();
                }
            }
        }
        
        public INetworkInterface[] NetworkInterfaces {
            get {
                // The remote list contract is wrapped with a converter for each direction;
                // elements become INetworkInterface adapters through the service library, and
                // ToArray copies them, so the caller gets a snapshot, or null when the wrapped
                // list is null.
                System.Collections.Generic.IList<INetworkInterface> networkInterfaces = CollectionAdapters.ToIList(this._remoteObject.NetworkInterfaces, ((System.Converter<object, INetworkInterface>)(generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<INetworkInterface>(generatedRemoteObject))), ((System.Converter<INetworkInterface, object>)(adapter => this._serviceLibrary.CreateRemoteObject<INetworkInterface>(adapter))));
                if ((networkInterfaces == null)) {
                    return null;
                }
                return networkInterfaces.ToArray();
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return this._remoteObject != null;
        }
        
        /// <summary>
        /// Any exception from disposing the handle is swallowed, including the case where the
        /// handle is null; clearing _remoteObject then makes the adapter report invalid. The
        /// finalizer also calls this.
        /// </summary>
        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (System.Exception) {
            }
            _remoteObject = null;
        }
        
        ~INetworkInterfaceServiceGeneratedAdapter() {
            Destroy();
        }
    }
    
    /// <summary>
    /// Lives on the consuming side but derives from ContractBase, so the service's side can call
    /// Invoke on it across the boundary; it holds one subscriber's handler and the adapter to use
    /// as sender.
    /// </summary>
    public class NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable {
        
        private INetworkInterfaceServiceGeneratedAdapter _wrappedObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private System.EventHandler<global::Zallevia.Connection.Contract.Scan.NetworkInterfaceEventArgs> _eventHandler;
        
        public NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedRemoteObject(INetworkInterfaceServiceGeneratedAdapter wrappedObject, System.EventHandler<global::Zallevia.Connection.Contract.Scan.NetworkInterfaceEventArgs> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) : 
                base() {
            this._wrappedObject = wrappedObject;
            this._eventHandler = eventHandler;
            this._serviceLibrary = serviceLibrary;
        }
        
        /// <summary>
        /// The event-args remote object is turned back into a NetworkInterfaceEventArgs adapter,
        /// which is null if the conversion fails, and the handler is called with the service
        /// adapter as sender, so subscribers see the interface they subscribed to.
        /// </summary>
        public void Invoke(NetworkInterfaceEventArgsGeneratedRemoteObject eventArgsRemoteObject) {
            NetworkInterfaceEventArgs adapter = ((NetworkInterfaceEventArgs)(NetworkInterfaceEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary)));
            // Copying the field first means a concurrent Dispose that nulls _eventHandler cannot
            // cause a call on null between the check and the call.
            EventHandler<NetworkInterfaceEventArgs> subscriberList = _eventHandler;
            if ((null != subscriberList)) {
                subscriberList(this._wrappedObject, adapter);
            }
        }
        
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Dropping the handler and adapter references keeps neither alive after removal; the lease
        /// unregistration ignores any exception.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                _eventHandler = null;
                _wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
                if ((lease != null)) {
                    try {
                        lease.Unregister(this);
                    }
                    catch {
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Owning-side wrapper around the real INetworkInterfaceService, reached from the adapter
    /// through calls with numbered names.
    /// </summary>
    public class INetworkInterfaceServiceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private Zallevia.Connection.Contract.Scan.INetworkInterfaceService _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        /// <summary>
        /// Maps each incoming event remote object to the event adapter subscribed for it, so
        /// unregistering detaches exactly the Handler that was attached.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedRemoteObject, NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedAdapter> _NetworkInterfacesChangedINetworkInterfaceServiceDictionary = new System.Collections.Generic.Dictionary<NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedRemoteObject, NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedAdapter>();
        
        public INetworkInterfaceServiceGeneratedRemoteObject(Zallevia.Connection.Contract.Scan.INetworkInterfaceService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) : 
                base() {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the real service does not implement IDisposable.
        /// </summary>
        public void Dispose_56182074() {
            ((System.IDisposable)(this._baseObject)).Dispose();
        }
        
        public void RegisterNetworkInterfacesChangedINetworkInterfaceServiceEvent(NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedRemoteObject eventGeneratedRemoteObject) {
            NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedAdapter eventGeneratedAdapter = new NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedAdapter(eventGeneratedRemoteObject, this._serviceLibrary);
            // Dictionary.Add throws if the same event object is registered twice; the adapter's
            // own duplicate check prevents this in normal use.
            this._NetworkInterfacesChangedINetworkInterfaceServiceDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
            this._baseObject.NetworkInterfacesChanged += new System.EventHandler<global::Zallevia.Connection.Contract.Scan.NetworkInterfaceEventArgs>(eventGeneratedAdapter.Handler);
        }
        
        public void UnregisterNetworkInterfacesChangedINetworkInterfaceServiceEvent(NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedRemoteObject eventGeneratedRemoteObject) {
            NetworkInterfacesChangedINetworkInterfaceServiceEventGeneratedAdapter eventGeneratedAdapter;
            this._NetworkInterfacesChangedINetworkInterfaceServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            if ((null == eventGeneratedAdapter)) {
                return;
            }
            // A new delegate over the same adapter instance and Handler method compares equal to
            // the one added at registration, so this removes that subscription.
            this._baseObject.NetworkInterfacesChanged -= new System.EventHandler<global::Zallevia.Connection.Contract.Scan.NetworkInterfaceEventArgs>(eventGeneratedAdapter.Handler);
            this._NetworkInterfacesChangedINetworkInterfaceServiceDictionary.Remove(eventGeneratedRemoteObject);
        }
        
        public System.AddIn.Contract.IListContract<object> NetworkInterfaces {
            get {
                // The real list is exposed as a list contract whose elements are converted to
                // remote objects on the way out and back to adapters on the way in.
                return CollectionAdapters.ToIListContract(((System.Collections.Generic.IList<INetworkInterface>)(this._baseObject.NetworkInterfaces)), ((System.Converter<INetworkInterface, object>)(realValue => this._serviceLibrary.CreateRemoteObject<INetworkInterface>(realValue))), ((System.Converter<object, INetworkInterface>)(generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<INetworkInterface>(generatedRemoteObject))));
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return !(this._baseObject == null);
        }
        
        /// <summary>
        /// Runs once the last contract token is revoked: the lease registration is dropped, with
        /// errors ignored, and then a non-public instance method named Cancel is invoked by
        /// reflection if the lease's type has one; a lease without it is left as it is.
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
