/*
 * Presents a remote ISubDeviceScan to host code as a local object. Every call, property and event
 * goes through the ISubDeviceScanGeneratedRemoteObject in _remoteObject, and a ContractHandle
 * keeps that contract alive until Destroy. ScanDevicesAsync pairs each call with a fresh Guid, so
 * a host CancellationToken can later reach the remote scan through Cancel. Each CanExecuteChanged
 * subscription becomes a CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject that the remote
 * side calls back, and that proxy raises the host handler with this adapter as sender. After
 * Destroy, _remoteObject is null, so forwarding members throw NullReferenceException and
 * ScanDevicesAsync returns a faulted task.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    using System;
    using System.AddIn.Contract;
    using System.AddIn.Contract.Automation;
    using System.AddIn.Pipeline;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Threading;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;

    [CLSCompliant(false)]
    public class ISubDeviceScanGeneratedAdapter : Zallevia.Connection.Contract.Device.IDeviceFunction, IGeneratedTypesBase, Zallevia.Connection.Contract.Device.DeviceFunctions.ISubDeviceScan
    {
        /// <summary>
        /// Holds a lifetime claim on the remote contract for as long as this adapter keeps it, and
        /// is null when the constructor got a null remote object.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ISubDeviceScanGeneratedRemoteObject _remoteObject;
    
        public ISubDeviceScanGeneratedAdapter(ISubDeviceScanGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }
    
        public bool MustConnectBeforeScan()
        {
            return _remoteObject.MustConnectBeforeScan_576179022();
        }

        public void Connect()
        {
            _remoteObject.Connect_1573948311();
        }

        public Task<IEnumerable<Zallevia.Connection.Contract.Device.IDevice>> ScanDevicesAsync(CancellationToken cancellationToken)
        {
            try
            {
                // The Guid names this one call on the remote side, where Cancel looks it up, so
                // each call needs its own value.
                var cancellationTokenGuid = Guid.NewGuid();
                // The token is read once, before the remote call. If it is already cancelled, the
                // remote side starts the scan with a cancelled token and stores no Guid entry, so
                // no registration is made below.
                var alreadyCancelled = cancellationToken.IsCancellationRequested;
                GeneratedListTypesCompletionSource<IEnumerable<Zallevia.Connection.Contract.Device.IDevice>> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedListTypesCompletionSource<IEnumerable<Zallevia.Connection.Contract.Device.IDevice>>(_serviceLibrary);
                // The remote call is made before the token registration. A cancellation that
                // arrives in between is still forwarded, because Register runs the callback at
                // once on a token that is already cancelled.
                _remoteObject.ScanDevicesAsync(remoteCompletionSource, cancellationTokenGuid, alreadyCancelled);

                if (!alreadyCancelled)
                {
                    var registration = cancellationToken.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    // A plain ContinueWith runs on success, fault and cancellation alike, so the
                    // registration is released however the scan ends.
                    remoteCompletionSource.Task.ContinueWith(t => registration.Dispose());
                }
                return remoteCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                // No implementing class
                return Task.FromException<IEnumerable<Zallevia.Connection.Contract.Device.IDevice>>(ex);
            }
        }

        public void Disconnect()
        {
            _remoteObject.Disconnect_6565();
        }

        /// <summary>
        /// Maps each host handler to its own remote event proxy, so that remove can find the proxy
        /// that add created. A handler that is already subscribed is not added a second time.
        /// </summary>
        private Dictionary<EventHandler, CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject> _CanExecuteChangedISubDeviceScanDictionary = 
            new Dictionary<EventHandler, CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject>();

        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                // Keys compare by delegate equality, so subscribing the same method on the same
                // target twice counts as one subscription.
                if (_CanExecuteChangedISubDeviceScanDictionary.ContainsKey(value))
                {
                    return;
                }
                var generatedRemoteObject = new CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // The proxy is stored before the remote registration call, so the entry exists
                // even if that call throws out of Env.SafeInvoke.
                _CanExecuteChangedISubDeviceScanDictionary.Add(value, generatedRemoteObject);
                Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedISubDeviceScanEvent(generatedRemoteObject));
            }
            remove
            {
                CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject generatedRemoteObject;
                _CanExecuteChangedISubDeviceScanDictionary.TryGetValue(value, out generatedRemoteObject);
                if (generatedRemoteObject == null)
                {
                    return;
                }
                // The remote side is told to drop the proxy first, then the map entry goes, then
                // disposal clears the proxy's handler so a call still in flight does nothing.
                Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedISubDeviceScanEvent(generatedRemoteObject));
                _CanExecuteChangedISubDeviceScanDictionary.Remove(value);
                (generatedRemoteObject as IDisposable)?.Dispose();
            }
        }

        public System.Collections.Generic.KeyValuePair<System.String,System.String>[] Headers
        {
            get
            {
                return _remoteObject.Headers;
            }
            set
            {
                _remoteObject.Headers = value;
            }
        }

        public bool CanExecute
        {
            get
            {
                return _remoteObject.CanExecute;
            }
        }

        public string Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                // When the constructor got a null remote object, _handle is null and this throws;
                // the empty catch absorbs that as well as any failure while disposing the handle.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }

            // From here IsGeneratedPipeElementValid returns false.
            _remoteObject = null;
        }

        ~ISubDeviceScanGeneratedAdapter()
        {
            // Lets finalization release the handle when Destroy was never called.
            Destroy();
        }
    }
    
    /// <summary>
    /// Callback target for one host handler, sent to the remote side. Invoke raises that handler
    /// with the adapter as sender, and Dispose detaches both references and leaves the lease.
    /// </summary>
    [CLSCompliant(false)]
    public class CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject : ContractBase, IDisposable
    {

        private ISubDeviceScanGeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public CanExecuteChangedISubDeviceScanEventGeneratedRemoteObject(ISubDeviceScanGeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(EventArgs args)
        {
            // The handler is null after Dispose, so a late remote call is dropped instead of
            // reaching a handler that was removed.
            _eventHandler?.Invoke(_wrappedObject, args);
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
                // Unregister takes this object off its own remoting lease as a sponsor; a null
                // lease means there is nothing to detach from.
                var lifetime = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if (lifetime == null) { return; }
                try { lifetime.Unregister(this); }
                    // This exception is thrown if the lifetime was not null but the object
                    // wasn't registered for lifetime service. Just ignore it in this case
                    // because the registration is only needed to terminate it.
                catch { }
            }
        }
    }
}
