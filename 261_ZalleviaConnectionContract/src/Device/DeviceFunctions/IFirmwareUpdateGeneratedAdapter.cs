/*
 * Host-facing adapters for an IFirmwareUpdate device function whose implementation sits behind an
 * IFirmwareUpdateGeneratedRemoteObject. The remote object attaches a
 * CanExecuteChangedIFirmwareUpdateEventGeneratedAdapter to the base object's event, and that
 * adapter passes each raise on to the event remote object it holds.
 * IFirmwareUpdateGeneratedAdapter forwards its members to the remote object and turns its two
 * asynchronous methods into Tasks through GeneratedTypesCompletionSource. It also keeps
 * handler-to-wrapper mappings so each subscriber is registered and removed once, and its calls
 * take no cancellation token.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    using System;
    using System.AddIn.Pipeline;
    using System.IO;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract;
    using Zallevia.Connection.Contract;
    using Zallevia.Connection.Contract.Device;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    
    
    // The 'Adapter' is usually the thing the host sees, so users can call this to do something
    [AddInBase()]
    public class CanExecuteChangedIFirmwareUpdateEventGeneratedAdapter
    {
			/// <summary>
			/// The event remote object to raise; Handler calls it without a null check.
			/// </summary>
			private readonly CanExecuteChangedIFirmwareUpdateEventGeneratedRemoteObject _wrappedObject;

			private readonly ServiceTypeLibrary _serviceLibrary;

			// This is kept to dispose the remote object later

			private System.AddIn.Pipeline.ContractHandle _handle;

			/// <summary>
			/// The ContractHandle keeps the wrapped contract alive while this handler is attached,
			/// and it is created only when wrappedObject is not null.
			/// </summary>
			public CanExecuteChangedIFirmwareUpdateEventGeneratedAdapter(CanExecuteChangedIFirmwareUpdateEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
			{
				_wrappedObject = wrappedObject;
				_serviceLibrary = serviceLibrary;
				if ((wrappedObject != null))
				{
					_handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
				}
			}

			/// <summary>
			/// Attached to the base object's CanExecuteChanged. The base object's sender is dropped
			/// here, and Invoke raises the host handler with the host adapter as sender.
			/// </summary>
			public void Handler(object sender, System.EventArgs args)
			{
				_wrappedObject.Invoke(args);
			}
    }
    
    // The 'Adapter' is usually the thing the host sees, so users can call this to do something
    [AddInBase()]
    public class IFirmwareUpdateGeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate, IGeneratedTypesBase
    {
        // This is kept to dispose the remote object later
        private System.AddIn.Pipeline.ContractHandle _handle;
        // This is a helper object to create remote objects
        private ServiceTypeLibrary _serviceLibrary;
        // This variable holds remote object
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdateGeneratedRemoteObject _remoteObject;
        // variables for events
        private System.Collections.Generic.Dictionary<EventHandler, CanExecuteChangedIFirmwareUpdateEventGeneratedRemoteObject> _CanExecuteChangedIFirmwareUpdateDictionary = new System.Collections.Generic.Dictionary<EventHandler, CanExecuteChangedIFirmwareUpdateEventGeneratedRemoteObject>();
        
        public IFirmwareUpdateGeneratedAdapter(Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdateGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // An adapter built around a null remote object gets no handle, and
            // IsGeneratedPipeElementValid reports false for it.
            _handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
        }
        
        /// <summary>
        /// The firmware stream and a wrapped progress are passed across together with the
        /// completion source whose Task is returned, and a null progress crosses as null. A
        /// NullReferenceException, for instance after Destroy, comes back as a faulted Task.
        /// </summary>
        public System.Threading.Tasks.Task UpdateFirmwareAsync(System.IO.Stream firmware, System.IProgress<int> progress)
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                this._remoteObject.UpdateFirmwareAsync(firmware, ((progress == null)
                                ? null
                                : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary)), completionSource);
                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }
        
        public System.Threading.Tasks.Task<string> GetFirmwareVersionAsync()
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<string> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<string>(_serviceLibrary);
                // The remote side fills completionSource with the version string, and its Task is
                // what the caller awaits.
                this._remoteObject.GetFirmwareVersionAsync(completionSource);
                return completionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Follows the same scheme as the topology adapter: one wrapper per distinct handler,
        /// duplicate adds ignored, unknown handlers on remove ignored, and the wrapper disposed
        /// after unregistering.
        /// </summary>
        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                if (_CanExecuteChangedIFirmwareUpdateDictionary.ContainsKey(value))
                {
                    return;
                }
                CanExecuteChangedIFirmwareUpdateEventGeneratedRemoteObject eventGeneratedRemoteObject = new CanExecuteChangedIFirmwareUpdateEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _CanExecuteChangedIFirmwareUpdateDictionary.Add(value, eventGeneratedRemoteObject);
                Env.SafeInvoke(delegate ()
                {
                    _remoteObject.RegisterCanExecuteChangedIFirmwareUpdateEvent(eventGeneratedRemoteObject);
                });
            }
            remove
            {
                CanExecuteChangedIFirmwareUpdateEventGeneratedRemoteObject eventGeneratedRemoteObject;
                _CanExecuteChangedIFirmwareUpdateDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if ((eventGeneratedRemoteObject == null))
                {
                    return;
                }
                Env.SafeInvoke(delegate ()
                {
                    _remoteObject.UnregisterCanExecuteChangedIFirmwareUpdateEvent(eventGeneratedRemoteObject);
                });
                _CanExecuteChangedIFirmwareUpdateDictionary.Remove(value);
                if (eventGeneratedRemoteObject is System.IDisposable)
                {
                    ((System.IDisposable)(eventGeneratedRemoteObject)).Dispose();
                }
            }
        }
        
        public System.Collections.Generic.KeyValuePair<string, string>[] Headers
        {
            get
            {
                    // Passed straight through; the remote setter stores a copy of a non-null
                    // array.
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
        ~IFirmwareUpdateGeneratedAdapter()
        {
            Destroy();
        }
    }
}
