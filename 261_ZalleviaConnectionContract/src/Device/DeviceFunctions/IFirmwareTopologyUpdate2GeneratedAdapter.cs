/*
 * Presents IFirmwareTopologyUpdate2 to host-side callers by forwarding its members to an
 * IFirmwareTopologyUpdate2GeneratedRemoteObject on the far side of the AppDomain boundary. Each
 * asynchronous call gives the remote side a GeneratedTypesCompletionSource and returns that
 * source's Task. A new Guid per call lets a later cancellation reach the matching token source
 * over there. Event subscriptions are mirrored by wrapper objects kept in a dictionary keyed by
 * the caller's handler. Collection properties are converted per element through CollectionAdapters
 * and the service library, and a ContractHandle keeps the remote object alive until Destroy or the
 * finalizer releases it.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    using System;
    using System.AddIn.Pipeline;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract;
    using Zallevia.Connection.Contract;
    using Zallevia.Connection.Contract.Device;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    
    
    // The 'Adapter' is usually the thing the host sees, so users can call this to do something
    [AddInBase()]
    public class IFirmwareTopologyUpdate2GeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate2, IGeneratedTypesBase
    {
        // This is kept to dispose the remote object later
        private System.AddIn.Pipeline.ContractHandle _handle;
        // This is a helper object to create remote objects
        private ServiceTypeLibrary _serviceLibrary;
        // This variable holds remote object
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate2GeneratedRemoteObject _remoteObject;
        // variables for events
        private System.Collections.Generic.Dictionary<EventHandler, CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedRemoteObject> _CanExecuteChangedIFirmwareTopologyUpdate2Dictionary = new System.Collections.Generic.Dictionary<EventHandler, CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedRemoteObject>();
        
        /// <summary>
        /// The ContractHandle is created only for a non-null remote object, so an adapter built
        /// around null holds no handle and IsGeneratedPipeElementValid reports false.
        /// </summary>
        public IFirmwareTopologyUpdate2GeneratedAdapter(Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
        }
        
        public System.Threading.Tasks.Task ScanDeviceTypesAsync(System.Threading.CancellationToken ct)
        {
            try
            {
                // A fresh Guid per call is the only link between this operation and its
                // CancellationTokenSource on the remote side, so Cancel there can find the right
                // source.
                System.Guid cancellationTokenGuid = new System.Guid();
                cancellationTokenGuid = Guid.NewGuid();
                // The token's state is read once and passed along. If it is already cancelled, the
                // remote side starts with a cancelled source and registers nothing, and no
                // callback is registered here either, so both sides agree on whether the Guid is
                // tracked.
                bool alreadyCancelled = ct.IsCancellationRequested;
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // completionSource is handed across so the remote side can report the outcome into
                // the Task returned below.
                this._remoteObject.ScanDeviceTypesAsync(completionSource, cancellationTokenGuid, alreadyCancelled);
                if ((alreadyCancelled == false))
                {
                    // Cancelling ct later sends the Guid to the remote Cancel. The registration is
                    // disposed once the Task ends in any state, so the callback does not outlive
                    // the call.
                    System.Threading.CancellationTokenRegistration registration = ct.Register(delegate ()
                    {
                        this._remoteObject.Cancel(cancellationTokenGuid);
                    });
                    completionSource.Task.ContinueWith(delegate (Task<bool> t)
                    {
                        registration.Dispose();
                    });
                }
                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                // A NullReferenceException, for instance after Destroy has cleared _remoteObject,
                // is returned as a faulted Task instead of being thrown to the caller.
                System.Threading.Tasks.TaskCompletionSource<bool> faulted = new System.Threading.Tasks.TaskCompletionSource<bool>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }
        
        /// <summary>
        /// Follows the same cancellation scheme as ScanDeviceTypesAsync. The caller's progress is
        /// wrapped in an IProgressGeneratedRemoteObject so it can be passed across, and a null
        /// progress crosses as null.
        /// </summary>
        public System.Threading.Tasks.Task UpdateFirmwareAsync(System.IProgress<int> progress, System.Threading.CancellationToken ct)
        {
            try
            {
                System.Guid cancellationTokenGuid = new System.Guid();
                cancellationTokenGuid = Guid.NewGuid();
                bool alreadyCancelled = ct.IsCancellationRequested;
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                this._remoteObject.UpdateFirmwareAsync(((progress == null)
                                ? null
                                : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary)), completionSource, cancellationTokenGuid, alreadyCancelled);
                if ((alreadyCancelled == false))
                {
                    System.Threading.CancellationTokenRegistration registration = ct.Register(delegate ()
                    {
                        this._remoteObject.Cancel(cancellationTokenGuid);
                    });
                    completionSource.Task.ContinueWith(delegate (Task<bool> t)
                    {
                        registration.Dispose();
                    });
                }
                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                System.Threading.Tasks.TaskCompletionSource<bool> faulted = new System.Threading.Tasks.TaskCompletionSource<bool>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }
        
        /// <summary>
        /// Each distinct handler is subscribed at most once: a repeated add returns early, so a
        /// single remove fully unsubscribes it.
        /// </summary>
        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                if (_CanExecuteChangedIFirmwareTopologyUpdate2Dictionary.ContainsKey(value))
                {
                    return;
                }
                // The wrapper is what the remote side registers and later raises. It carries this
                // adapter so subscribers receive the adapter as sender.
                CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedRemoteObject eventGeneratedRemoteObject = new CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _CanExecuteChangedIFirmwareTopologyUpdate2Dictionary.Add(value, eventGeneratedRemoteObject);
                Env.SafeInvoke(delegate ()
                {
                    _remoteObject.RegisterCanExecuteChangedIFirmwareTopologyUpdate2Event(eventGeneratedRemoteObject);
                });
            }
            remove
            {
                CanExecuteChangedIFirmwareTopologyUpdate2EventGeneratedRemoteObject eventGeneratedRemoteObject;
                // Removing a handler that was never added finds no wrapper and returns without
                // touching the remote side.
                _CanExecuteChangedIFirmwareTopologyUpdate2Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if ((eventGeneratedRemoteObject == null))
                {
                    return;
                }
                Env.SafeInvoke(delegate ()
                {
                    _remoteObject.UnregisterCanExecuteChangedIFirmwareTopologyUpdate2Event(eventGeneratedRemoteObject);
                });
                // The entry is dropped and the wrapper disposed only after unregistering.
                // Disposing clears its handler and wrapped references and unregisters it from its
                // remoting lease.
                _CanExecuteChangedIFirmwareTopologyUpdate2Dictionary.Remove(value);
                if (eventGeneratedRemoteObject is System.IDisposable)
                {
                    ((System.IDisposable)(eventGeneratedRemoteObject)).Dispose();
                }
            }
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateDeviceInformation> FirmwareUpdateDeviceInformation
        {
            get
            {
                    // Each read builds a new list view over the remote list contract. Elements
                    // become adapters when read and are turned back into remote objects when
                    // written through the list.
                    return CollectionAdapters.ToIList<object, Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateDeviceInformation>(_remoteObject.FirmwareUpdateDeviceInformation, (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateDeviceInformation>(generatedRemoteObject), (Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateDeviceInformation adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.Connection.Contract.Device.DeviceFunctions.FirmwareUpdateDeviceInformation>(adapter));
            }
        }
        
        public Zallevia.Connection.Contract.Device.IDeviceType RootDeviceType
        {
            get
            {
                    // The remote side hands the root device type over as an object.
                    // IDeviceTypeObjectCreator0 builds the adapter, which is cast back to
                    // IDeviceType.
                    return ((Zallevia.Connection.Contract.Device.IDeviceType)(Zallevia.Connection.Contract.Device.IDeviceTypeObjectCreator0.CreateGeneratedAdapter(_remoteObject.RootDeviceType, _serviceLibrary)));
            }
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.Connection.Contract.Device.IDeviceType> SubDeviceTypes
        {
            get
            {
                    return CollectionAdapters.ToIList<object, Zallevia.Connection.Contract.Device.IDeviceType>(_remoteObject.SubDeviceTypes, (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.Connection.Contract.Device.IDeviceType>(generatedRemoteObject), (Zallevia.Connection.Contract.Device.IDeviceType adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.Connection.Contract.Device.IDeviceType>(adapter));
            }
        }
        
        public System.Collections.Generic.KeyValuePair<string, string>[] Headers
        {
            get
            {
                    // Passed straight through in both directions. The remote setter copies a
                    // non-null array before storing it on the base object.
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
            // True while a remote object is held; Destroy sets it to null.
            return _remoteObject != null;
        }

        public void Destroy()
        {
            // Any exception from disposing the handle is ignored, so _remoteObject is always
            // cleared afterwards.
            try
            {
                _handle.Dispose();
            }
            catch (Exception ex)
            {
            }

            _remoteObject = null;
        }

        /// <summary>
        /// The finalizer calls Destroy so the handle is released even when the owner never calls
        /// it.
        /// </summary>
        ~IFirmwareTopologyUpdate2GeneratedAdapter()
        {
            Destroy();
        }
    }
}
