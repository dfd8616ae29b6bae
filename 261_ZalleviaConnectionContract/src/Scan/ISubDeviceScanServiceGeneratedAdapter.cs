/*
 * Carries ISubDeviceScanService across the add-in boundary. The adapter implements the interface
 * on the consuming side and forwards each call to the remote object, which calls the real service.
 * IDevice arguments are wrapped with IDeviceObjectCreator0 on the way out and unwrapped on the way
 * in, and null stays null. For async scans the adapter sends a completion source and a new Guid,
 * and the remote object keeps one CancellationTokenSource per Guid in a locked dictionary, so
 * cancelling the caller's token reaches the real scan through Cancel.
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
    using Zallevia.Connection.Contract.Device;
    using System.Threading.Tasks;
    using System.Threading;
    using Zallevia.Connection.Contract.Scan;
    
    
    public class ISubDeviceScanServiceGeneratedAdapter : Zallevia.Connection.Contract.Scan.ISubDeviceScanService, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private ISubDeviceScanServiceGeneratedRemoteObject _remoteObject;
        
        public ISubDeviceScanServiceGeneratedAdapter(ISubDeviceScanServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) : 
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
        
        public bool MustConnectBeforeScan(Zallevia.Connection.Contract.Device.IDevice rootDevice) {
            // If the creator cannot wrap the device it returns null, and the service then receives
            // null just as if no device had been passed.
            return this._remoteObject.MustConnectBeforeScan_430821862(((rootDevice == null) ? null : Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedRemoteObject(rootDevice, this._serviceLibrary)));
        }
        
        public bool CanScan(Zallevia.Connection.Contract.Device.IDevice rootDevice) {
            return this._remoteObject.CanScan_1056846142(((rootDevice == null) ? null : Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedRemoteObject(rootDevice, this._serviceLibrary)));
        }
        
        /// <summary>
        /// The returned Guid is the connection handle that Disconnect later expects.
        /// </summary>
        public System.Guid Connect(Zallevia.Connection.Contract.Device.IDevice rootDevice) {
            return this._remoteObject.Connect_668903891(((rootDevice == null) ? null : Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedRemoteObject(rootDevice, this._serviceLibrary)));
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Zallevia.Connection.Contract.Device.IDevice>> ScanDevicesAsync(Zallevia.Connection.Contract.Device.IDevice rootDevice, System.Threading.CancellationToken cancellationToken) {
            try {
                // A fresh Guid per call identifies this scan's cancellation source in the remote
                // object's dictionary.
                System.Guid cancellationTokenGuid = System.Guid.NewGuid();
                // The token is sampled once before the call; if it is already cancelled, the
                // remote side cancels its source immediately and neither side registers anything
                // for this Guid.
                bool alreadyCancelled = cancellationToken.IsCancellationRequested;
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Collections.Generic.IEnumerable<Zallevia.Connection.Contract.Device.IDevice>> completionSource = null;
                // This completion source is handed to the remote side, which completes it; its
                // Task is what the caller awaits.
                completionSource = new GeneratedListTypesCompletionSource<IEnumerable<IDevice>>(this._serviceLibrary);
                this._remoteObject.ScanDevicesAsync(((rootDevice == null) ? null : Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedRemoteObject(rootDevice, this._serviceLibrary)), completionSource, cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled) {
                    // The registration is made after the remote call has stored the Guid, so a
                    // cancellation always finds the entry while the scan runs; a Cancel for an
                    // unknown Guid is harmless. The registration is disposed when the task ends in
                    // any state.
                    System.Threading.CancellationTokenRegistration registration = cancellationToken.Register(() => this._remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }
                return completionSource.Task;
            }
            catch (System.NullReferenceException ex) {
                System.Threading.Tasks.TaskCompletionSource<System.Collections.Generic.IEnumerable<Zallevia.Connection.Contract.Device.IDevice>> faultedSource = new System.Threading.Tasks.TaskCompletionSource<System.Collections.Generic.IEnumerable<Zallevia.Connection.Contract.Device.IDevice>>();
                faultedSource.SetException(ex);
                return faultedSource.Task;
            }
        }
        
        public void Disconnect(System.Guid connectionHandle) {
            this._remoteObject.Disconnect_970509031(connectionHandle);
        }
        
        public bool IsGeneratedPipeElementValid() {
            return this._remoteObject != null;
        }
        
        /// <summary>
        /// Exceptions from disposing the handle, including a null handle, are ignored; afterwards
        /// the adapter reports invalid. The finalizer calls this too.
        /// </summary>
        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (System.Exception) {
            }
            _remoteObject = null;
        }
        
        ~ISubDeviceScanServiceGeneratedAdapter() {
            Destroy();
        }
    }
    
    public class ISubDeviceScanServiceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private Zallevia.Connection.Contract.Scan.ISubDeviceScanService _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        /// <summary>
        /// Maps each running scan's Guid to its token source; every access is locked because Add,
        /// Cancel and the completion continuation can run on different threads.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<System.Guid, System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new System.Collections.Generic.Dictionary<System.Guid, System.Threading.CancellationTokenSource>();
        
        public ISubDeviceScanServiceGeneratedRemoteObject(Zallevia.Connection.Contract.Scan.ISubDeviceScanService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) : 
                base() {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public bool MustConnectBeforeScan_430821862(object rootDevice) {
            return this._baseObject.MustConnectBeforeScan(((rootDevice == null) ? null : ((Zallevia.Connection.Contract.Device.IDevice)(Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedAdapter(rootDevice, this._serviceLibrary)))));
        }
        
        public bool CanScan_1056846142(object rootDevice) {
            return this._baseObject.CanScan(((rootDevice == null) ? null : ((Zallevia.Connection.Contract.Device.IDevice)(Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedAdapter(rootDevice, this._serviceLibrary)))));
        }
        
        public System.Guid Connect_668903891(object rootDevice) {
            return this._baseObject.Connect(((rootDevice == null) ? null : ((Zallevia.Connection.Contract.Device.IDevice)(Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedAdapter(rootDevice, this._serviceLibrary)))));
        }
        
        public void ScanDevicesAsync(object rootDevice, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Collections.Generic.IEnumerable<Zallevia.Connection.Contract.Device.IDevice>> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled) {
            System.Threading.CancellationTokenSource cancellationTokenSource = new System.Threading.CancellationTokenSource();
            // An already cancelled scan gets a cancelled source that is never stored, so it starts
            // with a cancelled token and needs no cleanup.
            if (alreadyCancelled) {
                cancellationTokenSource.Cancel();
            }
            else {
                lock(this._cancellationTokenSourceDictionary) {
                    this._cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }
            // The real scan runs with this source's token, and the device argument is unwrapped
            // inside the lambda; the task executer completes the caller's completion source with
            // the result.
            Task<System.Collections.Generic.IEnumerable<Zallevia.Connection.Contract.Device.IDevice>> mTask = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<Zallevia.Connection.Contract.Device.IDevice>(() => this._baseObject.ScanDevicesAsync(((rootDevice == null) ? null : ((Zallevia.Connection.Contract.Device.IDevice)(Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedAdapter(rootDevice, this._serviceLibrary)))), cancellationTokenSource.Token), completionSource, this._serviceLibrary);
            if (!alreadyCancelled) {
                // The entry is removed when the scan finishes, whatever its outcome, so the
                // dictionary holds only scans still running.
                mTask.ContinueWith((t => {
                            lock(this._cancellationTokenSourceDictionary) {
                                this._cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                            }
                        }));
            }
        }
        
        public void Disconnect_970509031(System.Guid connectionHandle) {
            this._baseObject.Disconnect(connectionHandle);
        }
        
        /// <summary>
        /// The lookup happens under the lock, but Cancel is called after the lock is released, so
        /// token callbacks never run while it is held.
        /// </summary>
        public void Cancel(System.Guid cancellationGuid) {
            CancellationTokenSource mCancellationTokenSource = null;
            lock(this._cancellationTokenSourceDictionary) {
                this._cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out mCancellationTokenSource);
            }
            if ((mCancellationTokenSource != null)) {
                mCancellationTokenSource.Cancel();
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return !(this._baseObject == null);
        }
        
        /// <summary>
        /// After the last token is revoked, the lease registration is removed, with errors ignored,
        /// and a non-public Cancel method on the lease is invoked by reflection when one exists.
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
