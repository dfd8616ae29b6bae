/*
 * Serves the calls that ISubDeviceScanGeneratedAdapter sends across the boundary, on the side that
 * owns the real ISubDeviceScan, and forwards each one to _baseObject. For a scan it builds one
 * CancellationTokenSource per call and files it under the Guid the caller sent, so a later Cancel
 * with that Guid can stop the scan; the entry is dropped when the scan task ends. Each event proxy
 * the caller sends is wrapped in a CanExecuteChangedISubDeviceScanEventGeneratedAdapter whose
 * Handler is subscribed to the base object's CanExecuteChanged, and the map per proxy lets
 * Unregister remove that same delegate. OnFinalRevoke detaches this object from its remoting lease
 * once the contract is finally revoked.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    using System;
    using System.Linq;
    using System.AddIn.Contract;
    using System.AddIn.Contract.Automation;
    using System.AddIn.Pipeline;
    using System.Collections.Generic;
    using System.Threading;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    
    [CLSCompliant(false)]
    public class ISubDeviceScanGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ISubDeviceScan _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
    
        public ISubDeviceScanGeneratedRemoteObject(ISubDeviceScan baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // The constructor reads serviceLibrary.DispatcherService, so serviceLibrary must not
            // be null.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
    
        public bool MustConnectBeforeScan_576179022()
        {
            return this._baseObject.MustConnectBeforeScan();
        }

        public void Connect_1573948311()
        {
            this._baseObject.Connect();
        }

        public void ScanDevicesAsync(RemoteCompletionSource<IEnumerable<Zallevia.Connection.Contract.Device.IDevice>> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // A source is made even for a call that arrives already cancelled, so the base scan
            // always gets a real token; in that case the token is cancelled before the scan starts
            // and the source is never stored.
            var cancellationTokenSource = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                cancellationTokenSource.Cancel();
            }
            else
            {
                // Cancel and the completion continuation also use this dictionary and may run on
                // other threads, so every access takes this lock.
                lock (_cancellationTokenSourceDictionary)
                {
                    // Add throws on a Guid that is already present. The adapter makes a new Guid
                    // for each call, so entries do not collide.
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }

            // The base scan gets this source's token, and completionSource is handed to
            // CrossBoundaryTaskExecuterGeneratedTypes along with it.
            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>  _baseObject.ScanDevicesAsync( cancellationTokenSource.Token), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                // The entry is removed once the task ends, so a Cancel that arrives afterwards
                // finds nothing and does nothing.
                task.ContinueWith(t =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }

        public void Disconnect_6565()
        {
            this._baseObject.Disconnect();
        }

        private Dictionary<CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject, CanExecuteChangedISubDeviceScanEventGeneratedAdapter> _CanExecuteChangedISubDeviceScanDictionary =
            new Dictionary<CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject, CanExecuteChangedISubDeviceScanEventGeneratedAdapter>();

        public void RegisterCanExecuteChangedISubDeviceScanEvent(CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new CanExecuteChangedISubDeviceScanEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Add throws if the same proxy is registered twice. The host adapter registers each
            // proxy only once, right after creating it.
            _CanExecuteChangedISubDeviceScanDictionary.Add(eventGeneratedRemoteObject, adapter);

            ((Zallevia.Connection.Contract.Device.IDeviceFunction)this._baseObject).CanExecuteChanged += adapter.Handler;
        }

        public void UnregisterCanExecuteChangedISubDeviceScanEvent(CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedISubDeviceScanEventGeneratedAdapter adapter;
            // A proxy that was never registered leaves adapter null, and the call does nothing.
            _CanExecuteChangedISubDeviceScanDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if (adapter == null)
            {
                return;
            }

            ((Zallevia.Connection.Contract.Device.IDeviceFunction)this._baseObject).CanExecuteChanged -= adapter.Handler;
            _CanExecuteChangedISubDeviceScanDictionary.Remove(eventGeneratedRemoteObject);
        }

        public System.Collections.Generic.KeyValuePair<System.String,System.String>[] Headers
        {
            get
            {
                // Return type Header is readonly, therefore there is no need to send the response back to remote
                return ((Zallevia.Connection.Contract.Device.IDeviceFunction) _baseObject).Headers;
            }
            // The incoming array is copied with ToArray before it reaches the base object, and
            // null passes through as null.
            set
            {
                // Parameter type Header is readonly, therefore no need to retrieve response from remote side
                ((Zallevia.Connection.Contract.Device.IDeviceFunction) _baseObject).Headers = value == null ? null : value.ToArray();
            }
        }

        public bool CanExecute
        {
            get
            {
                // Return type CanExecute is readonly, therefore there is no need to send the response back to remote
                return ((Zallevia.Connection.Contract.Device.IDeviceFunction) _baseObject).CanExecute;
            }
        }

        public string Name
        {
            get
            {
                // Return type Name is readonly, therefore there is no need to send the response back to remote
                return ((Zallevia.Connection.Contract.Device.IDeviceFunction) _baseObject).Name;
            }
        }

        private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary =
            new Dictionary<Guid, CancellationTokenSource>();

        public void Cancel(Guid cancellationGuid)
        {
            CancellationTokenSource cancellationTokenSource = null;
            lock (_cancellationTokenSourceDictionary)
            {
                // No entry means the scan already ended or was pre-cancelled, so nothing was
                // stored.
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource);
            }
            // Cancel runs only after the lock is released, because it runs token callbacks
            // synchronously and they should not run while the dictionary is locked.
            cancellationTokenSource?.Cancel();
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // The lease is read after base.OnFinalRevoke has run.
            var lifetime = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lifetime == null) { return; }
            try { lifetime.Unregister(this); }
            // This exception is thrown if the lifetime was not null but the object wasn't 
            // registered for lifetime service. Just ignore it in this case because 
            // the registration is only needed to terminate it.
            catch { }
            // This runs whether or not Unregister threw. A non-public instance method named Cancel
            // is looked up on the lease's runtime type, and it is invoked only if one is found.
            var getLeaseMethodInfo = lifetime.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .FirstOrDefault(info => info.Name == "Cancel");
            getLeaseMethodInfo?.Invoke(lifetime, null);
        }
    }
}
