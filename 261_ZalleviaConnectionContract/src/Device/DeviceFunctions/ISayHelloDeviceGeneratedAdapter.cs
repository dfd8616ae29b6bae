/*
 * Holds both halves of the ISayHelloDevice bridge across an add-in contract boundary. On the
 * calling side, ISayHelloDeviceGeneratedAdapter implements ISayHelloDevice by handing a
 * GeneratedTypesCompletionSource to ISayHelloDeviceGeneratedRemoteObject and returning that
 * source's task. On the implementing side, the remote object runs the real device method through
 * CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask, which completes the source. A
 * CanExecuteChanged subscription travels the other way: the adapter wraps each handler in a
 * CanExecuteChangedISayHelloDeviceEventGeneratedRemoteObject, and the remote object wraps that in
 * a CanExecuteChangedISayHelloDeviceEventGeneratedAdapter whose Handler is attached to the
 * device's event, so a raised event flows back through Invoke to the original handler. Destroy,
 * which the finalizer also runs, drops the adapter's handle and remote reference, after which its
 * members fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// GENERATED FILE, WHILE BUILDING!
    /// </summary>
    public class CanExecuteChangedISayHelloDeviceEventGeneratedAdapter
    {
        /// <summary>
        /// The remote event object that Handler forwards to; a ContractHandle on it is held in
        /// _handle when it is not null.
        /// </summary>
        private readonly Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISayHelloDeviceEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private System.AddIn.Pipeline.ContractHandle _handle;

        public CanExecuteChangedISayHelloDeviceEventGeneratedAdapter(Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISayHelloDeviceEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;

			if (wrappedObject != null) {
				_handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
			}
        }

        /// <summary>
        /// Passes only the args across; the sender becomes the calling-side adapter when the remote
        /// event object invokes the original handler.
        /// </summary>
        public void Handler(System.Object sender, System.EventArgs args)
		{
            _wrappedObject.Invoke(args);
        }
    }

    /// <summary>
    /// GENERATED FILE, WHILE BUILDING!
    /// </summary>
    public class ISayHelloDeviceGeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.ISayHelloDevice, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Null when the adapter is constructed with a null remote object; Destroy disposes it.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		/// <summary>
		/// Set to null by Destroy, after which IsGeneratedPipeElementValid returns false.
		/// </summary>
		private Zallevia.Connection.Contract.Device.DeviceFunctions.ISayHelloDeviceGeneratedRemoteObject _remoteObject;
		/// <summary>
		/// Maps each subscribed EventHandler to the remote event object made for it, so remove can
		/// find, unregister and dispose that object.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<System.EventHandler, Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISayHelloDeviceEventGeneratedRemoteObject> _CanExecuteChangedISayHelloDeviceDictionary = new System.Collections.Generic.Dictionary<System.EventHandler, Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISayHelloDeviceEventGeneratedRemoteObject>();

		/// <summary>
		/// To work correctly the remoteObject have to be delivered in constructor and this type should only used by the Generator_Code
		/// </summary>
		public ISayHelloDeviceGeneratedAdapter(Zallevia.Connection.Contract.Device.DeviceFunctions.ISayHelloDeviceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(_remoteObject) : null;
        }

        /// <summary>
        /// A NullReferenceException, for example after Destroy has set _remoteObject to null, gives
        /// a Task faulted with the error instead of a thrown exception.
        /// </summary>
        public System.Threading.Tasks.Task SayHelloAsync() 
        {
            try 
            {
                // A new completion source per call. The remote side completes it through
                // ExecuteTask, and this method returns its task without waiting.
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.SayHelloAsync(completionSource);

                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public System.Threading.Tasks.Task SayHelloOnAsync() 
        {
            try 
            {
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // Same pattern as SayHelloAsync, calling SayHelloOnAsync on the remote object.
                _remoteObject.SayHelloOnAsync(completionSource);

                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public System.Threading.Tasks.Task SayHelloOffAsync() 
        {
            try 
            {
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // Same pattern as SayHelloAsync, calling SayHelloOffAsync on the remote object.
                _remoteObject.SayHelloOffAsync(completionSource);

                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        /// <summary>
        /// Each added delegate gets its own remote event object keyed by that delegate; a delegate
        /// that is already subscribed is not added a second time.
        /// </summary>
        public event System.EventHandler CanExecuteChanged
        {
            add
            {
				if (_CanExecuteChangedISayHelloDeviceDictionary.ContainsKey(value)) return;
				// The remote event object holds this adapter and value; when invoked, it calls
				// value with this adapter as the sender.
				var remoteObject = new CanExecuteChangedISayHelloDeviceEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _CanExecuteChangedISayHelloDeviceDictionary.Add(value, remoteObject);

                Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedISayHelloDeviceEvent(remoteObject));
            }
            remove
            {
				Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISayHelloDeviceEventGeneratedRemoteObject remoteObject;
				_CanExecuteChangedISayHelloDeviceDictionary.TryGetValue(value, out remoteObject);

				// A delegate that was never added, or was already removed, is ignored.
				if (remoteObject == null) return;

                // The order is to unregister remotely, drop the entry, and then dispose the remote
                // event object, which clears its handler so a late Invoke does nothing.
                Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedISayHelloDeviceEvent(remoteObject));
                _CanExecuteChangedISayHelloDeviceDictionary.Remove(value);
                remoteObject?.Dispose();
            }
        }

        public System.Collections.Generic.KeyValuePair<string,string>[] Headers
        {
            get
				{
                    return _remoteObject.Headers;
                }
            set
				{
                    // The array goes across as is; the remote object hands the device a new array
                    // built by ToArray, and null stays null.
                    _remoteObject.Headers = value;
                }
        }

        public System.Boolean CanExecute
        {
            get
				{
                    return _remoteObject.CanExecute;
                }
        }

        public System.String Name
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
		 
		/// <summary>
		/// Releases the ContractHandle and the remote reference. Later calls hit the null
		/// _remoteObject: the async methods turn that into faulted tasks, while the properties
		/// throw NullReferenceException.
		/// </summary>
		public void Destroy()
		{
			try
			{
				// With a null _handle this throws NullReferenceException, which the catch also
				// absorbs, so Destroy still clears _remoteObject.
				_handle.Dispose();
			}
			catch(Exception)
			{
				// Prevent a cycle when the remote dispose method is going to dispose the current object again
			}
			_remoteObject = null;
		}

		/// <summary>
		/// Finalization runs Destroy, so an adapter that was never destroyed still disposes its
		/// handle when it is collected.
		/// </summary>
		~ISayHelloDeviceGeneratedAdapter()
		{
			Destroy();
		} 
    }

    /// <summary>
    /// GENERATED FILE, WHILE BUILDING!
    /// </summary>
    public class CanExecuteChangedISayHelloDeviceEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        /// <summary>
        /// The sender passed to the handler; it is cleared together with _eventHandler on Dispose.
        /// </summary>
        private Zallevia.Connection.Contract.Device.DeviceFunctions.ISayHelloDeviceGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.EventHandler _eventHandler;

        public CanExecuteChangedISayHelloDeviceEventGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.ISayHelloDeviceGeneratedAdapter wrappedObject, System.EventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        /// <summary>
        /// Called from the implementing side's
        /// CanExecuteChangedISayHelloDeviceEventGeneratedAdapter.Handler; the null check turns
        /// calls after Dispose into no-ops.
        /// </summary>
        public void Invoke(System.EventArgs args) 
        {
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
		
		protected virtual void Dispose(bool disposing)
			{
				// Only an explicit Dispose clears the references and unregisters the lease; with
				// disposing false, nothing happens.
				if (disposing)
				{
                    _eventHandler = null;
                    _wrappedObject = null;

                    // A missing lease ends the method, and an Unregister failure is swallowed.
                    var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
                    if (lease == null) return;
                    try
                    { lease.Unregister(this); }
                    catch { }
                }
			}
    }

    /// <summary>
    /// GENERATED FILE, WHILE BUILDING!
    /// </summary>
    public class ISayHelloDeviceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// The real device on the implementing side; every member delegates to it.
        /// </summary>
        private Zallevia.Connection.Contract.Device.DeviceFunctions.ISayHelloDevice _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		/// <summary>
		/// Maps each remote event object from the calling side to the adapter whose Handler is
		/// attached to the device's CanExecuteChanged.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISayHelloDeviceEventGeneratedRemoteObject, Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISayHelloDeviceEventGeneratedAdapter> _CanExecuteChangedISayHelloDeviceDictionary = new System.Collections.Generic.Dictionary<Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISayHelloDeviceEventGeneratedRemoteObject, Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISayHelloDeviceEventGeneratedAdapter>();

        public ISayHelloDeviceGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.ISayHelloDevice baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void SayHelloAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource) 
        {
            // Runs the device call through ExecuteTask, which completes completionSource; unlike
            // the license methods, these calls take no cancellation guid.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SayHelloAsync(), completionSource, _serviceLibrary);
        }

        public void SayHelloOnAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource) 
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SayHelloOnAsync(), completionSource, _serviceLibrary);
        }

        public void SayHelloOffAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource) 
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SayHelloOffAsync(), completionSource, _serviceLibrary);
        }

        public void RegisterCanExecuteChangedISayHelloDeviceEvent(Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISayHelloDeviceEventGeneratedRemoteObject eventGeneratedRemoteObject) 
        {
            // Registering the same remote event object twice makes Add throw ArgumentException.
            var wrapper = new Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISayHelloDeviceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _CanExecuteChangedISayHelloDeviceDictionary.Add(eventGeneratedRemoteObject, wrapper);

            _baseObject.CanExecuteChanged += wrapper.Handler;
        }

        public void UnregisterCanExecuteChangedISayHelloDeviceEvent(Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISayHelloDeviceEventGeneratedRemoteObject eventGeneratedRemoteObject) 
        {
            Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedISayHelloDeviceEventGeneratedAdapter wrapper;
            _CanExecuteChangedISayHelloDeviceDictionary.TryGetValue(eventGeneratedRemoteObject, out wrapper);

            // Unknown remote event objects are ignored.
            if (wrapper == null) return;

            _baseObject.CanExecuteChanged -= wrapper.Handler;
            _CanExecuteChangedISayHelloDeviceDictionary.Remove(eventGeneratedRemoteObject);
        }

        public System.Collections.Generic.KeyValuePair<string,string>[] Headers
        {
            get
				{
                    return _baseObject.Headers;
                }
            set
				{
					// The device receives a new array built by ToArray rather than the incoming
					// instance; null stays null.
					_baseObject.Headers = value != null ? value.ToArray() : null;
                }
        }

        public System.Boolean CanExecute
        {
            get
				{
                    return _baseObject.CanExecute;
                }
        }

        public System.String Name
        {
            get
				{
                    return _baseObject.Name;
                }
        }

		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
        }

        /// <summary>
        /// Same lease release as on the license remote object: it unregisters the lease if one
        /// exists, swallowing failures, then invokes a non-public Cancel method on the lease when
        /// its type has one.
        /// </summary>
        protected override void OnFinalRevoke() 
        {
            base.OnFinalRevoke();
            var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (lease == null) return;
            try
            { lease.Unregister(this); }
            catch { }
            lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .FirstOrDefault(info => info.Name == "Cancel")?.Invoke(lease, null);
        }
    }
}
