/*
 * Carries IDeviceVersion across a System.AddIn contract boundary with the same adapter and remote
 * object pairing used for the filter function. The adapter forwards members to
 * IDeviceVersionGeneratedRemoteObject, which calls the real implementation. The one asynchronous
 * call becomes a Task on the calling side: the adapter creates a RemoteCompletionSource, passes it
 * across and returns its Task. The remote side hands the real call and that source to
 * CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask. CanExecuteChanged subscriptions travel as
 * event remote objects registered with the remote side, where an event adapter attaches to the
 * real event and calls back into them.
 */
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using System.Threading.Tasks;



namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Attached on the remote side to the real CanExecuteChanged; it forwards each notification's
    /// arguments to the subscriber's event remote object.
    /// </summary>
    public class CanExecuteChangedIDeviceVersionEventGeneratedAdapter
    {
        private readonly CanExecuteChangedIDeviceVersionEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public CanExecuteChangedIDeviceVersionEventGeneratedAdapter(CanExecuteChangedIDeviceVersionEventGeneratedRemoteObject wrappedObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                // The lifetime token held by this handle keeps the event remote object reachable
                // for callbacks.
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, System.EventArgs args)
        {
            // The sender is discarded; the receiving event remote object passes its adapter as the
            // sender instead.
            _wrappedObject.Invoke(args);
        }
    }

    public class IDeviceVersionGeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceVersion, IGeneratedTypesBase
    {
        private ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceVersionGeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Keyed by subscriber delegate, with at most one event remote object per delegate, so
        /// remove can unregister exactly what add registered.
        /// </summary>
        private System.Collections.Generic.Dictionary<EventHandler, CanExecuteChangedIDeviceVersionEventGeneratedRemoteObject> _CanExecuteChangedIDeviceVersionDictionary = new System.Collections.Generic.Dictionary<System.EventHandler, CanExecuteChangedIDeviceVersionEventGeneratedRemoteObject>();

        public IDeviceVersionGeneratedAdapter(Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceVersionGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// With a null remote object no handle is taken, and GetDeviceVersionAsync returns a
			// faulted task.
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }


        #region Functions
        
        /// <summary>
        /// The returned Task belongs to the completion source sent across, so it finishes according
        /// to what is done with that source on the remote side, not when this method returns.
        /// </summary>
        public Task<System.Collections.Generic.Dictionary<System.String,System.String>> GetDeviceVersionAsync()
        {
            try
            {
				RemoteCompletionSource<System.Collections.Generic.Dictionary<System.String,System.String>> completionSource;
				// The test compares the fixed result type with FrameworkElement;
				// Dictionary<string,string> is not a FrameworkElement, so the
				// GeneratedTypesCompletionSource branch is the one that runs.
				if(typeof(System.Collections.Generic.Dictionary<System.String,System.String>) == typeof(System.Windows.FrameworkElement))
				{
					completionSource = new FrameworkElementCompletionSource<System.Collections.Generic.Dictionary<System.String,System.String>>(_serviceLibrary);
                }
				else
				{
					completionSource = new GeneratedTypesCompletionSource<System.Collections.Generic.Dictionary<System.String,System.String>>(_serviceLibrary);
                }
                // Exceptions other than NullReferenceException thrown by this call escape
                // synchronously instead of faulting the returned Task.
                _remoteObject.GetDeviceVersionAsync(completionSource);
                return completionSource.Task;
            } 
            catch (NullReferenceException ex)
            {
                // Reached when the remote object is null, for example after Destroy; the task is
                // faulted with the error.
                return Task.FromException<System.Collections.Generic.Dictionary<System.String,System.String>>(ex);
            }
        }
        
        #endregion
        
        #region Events
		public event System.EventHandler CanExecuteChanged
        {
            add
            {
				// Subscribing the same delegate again is ignored, so the handler runs once per
				// event.
				if (_CanExecuteChangedIDeviceVersionDictionary.ContainsKey(value)) return;
				// This adapter is stored as the sender that the subscriber's handler will receive.
				var result = new CanExecuteChangedIDeviceVersionEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // Added before the remote registration.
                _CanExecuteChangedIDeviceVersionDictionary.Add(value, result);
				Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIDeviceVersionEvent(result));
			}

			remove
			{
                CanExecuteChangedIDeviceVersionEventGeneratedRemoteObject remoteObject;
                _CanExecuteChangedIDeviceVersionDictionary.TryGetValue(value, out remoteObject);
				// Nothing happens for a delegate that was never subscribed here.
				if (remoteObject == null) return;
				// The remote registration is undone before the local entry is removed and the
				// event remote object is disposed; disposal clears its handler, so a late
				// notification invokes nothing.
				Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIDeviceVersionEvent(remoteObject));
				_CanExecuteChangedIDeviceVersionDictionary.Remove(value);
				(remoteObject as IDisposable)?.Dispose();
            }
        }
        
        #endregion

        #region Properties
        public System.Collections.Generic.KeyValuePair<string,string>[] Headers
        {
			get
			{
					return _remoteObject.Headers;
			}
			set
			{
					// Passed as is; the remote setter replaces a non-null array with a new one
					// before storing it.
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

        #endregion
        
        public bool IsGeneratedPipeElementValid()
        {
		    // Becomes false once Destroy has cleared the remote object, or from the start if it
		    // was null.
		    return _remoteObject != null;
        }

        /// <summary>
        /// Disposes the handle to release the lifetime token, ignores any failure (including a null
        /// handle), and always clears the remote object; later calls to GetDeviceVersionAsync then
        /// return a faulted task.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            finally
            {
                _remoteObject = null;
            }
        }

        ~IDeviceVersionGeneratedAdapter()
        {
            // Makes sure the token is released even when Destroy was never called explicitly.
            Destroy();
        }
    }
    
    /// <summary>
    /// One instance per subscribed delegate; it is passed to the remote side, which calls Invoke
    /// when the real event fires.
    /// </summary>
    public class CanExecuteChangedIDeviceVersionEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IDeviceVersionGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public CanExecuteChangedIDeviceVersionEventGeneratedRemoteObject(IDeviceVersionGeneratedAdapter wrappedObject, EventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.EventArgs args)
        {
            // A no-op after Dispose, because the handler has been cleared.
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
                var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if (lease == null) return;
                try
                {
                    lease.Unregister(this);
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// Wraps the real IDeviceVersion for calls coming from IDeviceVersionGeneratedAdapter.
    /// </summary>
    public class IDeviceVersionGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceVersion _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		/// <summary>
		/// Pairs each event remote object with the adapter attached to the real event; a duplicate
		/// key makes Dictionary.Add throw before any second subscription.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<CanExecuteChangedIDeviceVersionEventGeneratedRemoteObject, CanExecuteChangedIDeviceVersionEventGeneratedAdapter> _CanExecuteChangedIDeviceVersionDictionary = new System.Collections.Generic.Dictionary<CanExecuteChangedIDeviceVersionEventGeneratedRemoteObject, CanExecuteChangedIDeviceVersionEventGeneratedAdapter>();
        
        public IDeviceVersionGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceVersion baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        #region Methods
        public void GetDeviceVersionAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Collections.Generic.Dictionary<System.String,System.String>> completionSource)
        {
            // The real call sits in a lambda, so it starts only when ExecuteTask invokes it; the
            // method returns nothing, and completionSource is what links the outcome back to the
            // caller's Task.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetDeviceVersionAsync(), completionSource, _serviceLibrary);
        }
        
        public void RegisterCanExecuteChangedIDeviceVersionEvent(CanExecuteChangedIDeviceVersionEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new CanExecuteChangedIDeviceVersionEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _CanExecuteChangedIDeviceVersionDictionary.Add(eventGeneratedRemoteObject, adapter);
            // After this, the real event runs adapter.Handler, which relays the arguments through
            // the event remote object to the subscriber.
            _baseObject.CanExecuteChanged += adapter.Handler;
        }
        
        public void UnregisterCanExecuteChangedIDeviceVersionEvent(CanExecuteChangedIDeviceVersionEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIDeviceVersionEventGeneratedAdapter adapter = null;
            _CanExecuteChangedIDeviceVersionDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            // Unknown or already removed keys are ignored, so unregistering twice does nothing.
            if(adapter == null) return;
            _baseObject.CanExecuteChanged -= adapter.Handler;
            _CanExecuteChangedIDeviceVersionDictionary.Remove(eventGeneratedRemoteObject);
        }
        #endregion
        
        #region Properties
        public System.Collections.Generic.KeyValuePair<string,string>[] Headers
        {
			get
			{
					return _baseObject.Headers;
			}
			set
			{
					// Null passes through unchanged; otherwise the real object receives a new
					// array from ToArray.
					_baseObject.Headers = value != null? value.ToArray() : null;
			}
		}

        public bool CanExecute
        {
			get
			{
					return _baseObject.CanExecute;
			}
		}

        public string Name
        {
			get
			{
					return _baseObject.Name;
			}
		}

        #endregion
        
        public bool IsGeneratedPipeElementValid()
        {
		    return _baseObject != null;
        }

        /// <summary>
        /// Called after the final lifetime token is revoked; it unregisters this sponsor from the
        /// lease, ignoring errors, and then invokes a non-public Cancel method on the lease if its
        /// type has one.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lease == null) return;
            try
            {
                lease.Unregister(this);
            }
            catch (Exception)
            {
            }

            var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
        }
    }
}
