/*
 * Carries IDeviceFilterFunction over a System.AddIn contract boundary in both directions.
 * IDeviceFilterFunctionGeneratedRemoteObject wraps the real implementation, and
 * IDeviceFilterFunctionGeneratedAdapter implements the interface on the calling side by forwarding
 * its members to that remote object. Subscribing to CanExecuteChanged on the adapter creates an
 * event remote object for the handler and registers it remotely. The remote side then attaches an
 * event adapter to the real event, whose Handler calls back into the event remote object, which
 * runs the original handler. Both sides keep dictionaries so that unsubscribing detaches the same
 * pair, and ContractHandle instances hold lifetime tokens on the objects passed across.
 */
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;



namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Lives on the remote side next to the real object; its Handler is attached to the real
    /// CanExecuteChanged and relays each notification to the subscriber's event remote object.
    /// </summary>
    public class CanExecuteChangedIDeviceFilterFunctionEventGeneratedAdapter
    {
        private readonly CanExecuteChangedIDeviceFilterFunctionEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public CanExecuteChangedIDeviceFilterFunctionEventGeneratedAdapter(CanExecuteChangedIDeviceFilterFunctionEventGeneratedRemoteObject wrappedObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                // The handle acquires a lifetime token on the event remote object, keeping it
                // available for callbacks while this adapter holds it.
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, System.EventArgs args)
        {
            // The sender is not forwarded, only the arguments; the event remote object supplies
            // its own sender when it runs the handler. A null wrapped object makes this throw
            // NullReferenceException.
            _wrappedObject.Invoke(args);
        }
    }

    /// <summary>
    /// Implements IDeviceFilterFunction on the calling side by forwarding every member to the
    /// remote object across the boundary.
    /// </summary>
    public class IDeviceFilterFunctionGeneratedAdapter : Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceFilterFunction, IGeneratedTypesBase
    {
        private ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceFilterFunctionGeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Keyed by the subscriber's delegate, so the remove accessor can find the event remote
        /// object created for it; each delegate appears at most once.
        /// </summary>
        private System.Collections.Generic.Dictionary<EventHandler, CanExecuteChangedIDeviceFilterFunctionEventGeneratedRemoteObject> _CanExecuteChangedIDeviceFilterFunctionDictionary = new System.Collections.Generic.Dictionary<System.EventHandler, CanExecuteChangedIDeviceFilterFunctionEventGeneratedRemoteObject>();

        public IDeviceFilterFunctionGeneratedAdapter(Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceFilterFunctionGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// A null remote object gets no handle; Destroy then calls Dispose on a null handle,
			// and the resulting exception is swallowed there.
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }


        #region Functions
        public bool IsFirmwareDownloadAllowed(System.String deviceType)
        {
			// Forwarded synchronously to the remote object; after Destroy has cleared it, this
			// throws NullReferenceException.
			return _remoteObject.IsFirmwareDownloadAllowed_1745595784(deviceType);
        }
        
        #endregion
        
        #region Events
		public event System.EventHandler CanExecuteChanged
        {
            add
            {
				// A delegate that is already subscribed is ignored, so adding the same handler
				// twice still gives one call per event.
				if (_CanExecuteChangedIDeviceFilterFunctionDictionary.ContainsKey(value)) return;
				// The event remote object is given this adapter, which becomes the sender the
				// subscriber sees.
				var result = new CanExecuteChangedIDeviceFilterFunctionEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // Added before the remote registration.
                _CanExecuteChangedIDeviceFilterFunctionDictionary.Add(value, result);
				Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIDeviceFilterFunctionEvent(result));
			}

			remove
			{
                CanExecuteChangedIDeviceFilterFunctionEventGeneratedRemoteObject remoteObject;
                _CanExecuteChangedIDeviceFilterFunctionDictionary.TryGetValue(value, out remoteObject);
				// Handlers that were never added through this accessor are ignored.
				if (remoteObject == null) return;
				// The remote side is told first; then the local entry is removed and the event
				// remote object disposed, which clears its handler so a notification arriving late
				// invokes nothing.
				Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIDeviceFilterFunctionEvent(remoteObject));
				_CanExecuteChangedIDeviceFilterFunctionDictionary.Remove(value);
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
					// Passed through as received; the remote object's setter builds its own array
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
        
        /// <summary>
        /// False after Destroy, or when the adapter was built with a null remote object.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
		    return _remoteObject != null;
        }

        /// <summary>
        /// Releases the lifetime token by disposing the handle and clears the remote object even if
        /// disposal throws; after this, property and function calls throw NullReferenceException.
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

        ~IDeviceFilterFunctionGeneratedAdapter()
        {
            // Releases the token when the adapter is collected without an explicit Destroy.
            Destroy();
        }
    }
    
    /// <summary>
    /// Created on the subscriber's side for one handler and passed across as a contract, so the
    /// remote side can call Invoke when the real event fires.
    /// </summary>
    public class CanExecuteChangedIDeviceFilterFunctionEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IDeviceFilterFunctionGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public CanExecuteChangedIDeviceFilterFunctionEventGeneratedRemoteObject(IDeviceFilterFunctionGeneratedAdapter wrappedObject, EventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.EventArgs args)
        {
            // After Dispose the handler is null, and the call does nothing.
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the explicit path does any work: it drops the handler and adapter references, then
        /// removes this object as a sponsor from its lease with failures ignored; called with false
        /// it does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                // Without a lease only the references are cleared.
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
    /// Wraps the real IDeviceFilterFunction for calls that arrive from an
    /// IDeviceFilterFunctionGeneratedAdapter.
    /// </summary>
    public class IDeviceFilterFunctionGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceFilterFunction _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		/// <summary>
		/// Maps each event remote object to the adapter whose Handler is attached to the real
		/// event; the calling side's duplicate check means each key normally arrives once.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<CanExecuteChangedIDeviceFilterFunctionEventGeneratedRemoteObject, CanExecuteChangedIDeviceFilterFunctionEventGeneratedAdapter> _CanExecuteChangedIDeviceFilterFunctionDictionary = new System.Collections.Generic.Dictionary<CanExecuteChangedIDeviceFilterFunctionEventGeneratedRemoteObject, CanExecuteChangedIDeviceFilterFunctionEventGeneratedAdapter>();
        
        public IDeviceFilterFunctionGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceFilterFunction baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        #region Methods
        public System.Boolean IsFirmwareDownloadAllowed_1745595784(System.String deviceType)
        {
            return _baseObject.IsFirmwareDownloadAllowed(deviceType);
        }
        
        public void RegisterCanExecuteChangedIDeviceFilterFunctionEvent(CanExecuteChangedIDeviceFilterFunctionEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new CanExecuteChangedIDeviceFilterFunctionEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _CanExecuteChangedIDeviceFilterFunctionDictionary.Add(eventGeneratedRemoteObject, adapter);
            // From here on, each CanExecuteChanged of the real object runs adapter.Handler, which
            // calls Invoke on the event remote object, which runs the subscriber's handler.
            _baseObject.CanExecuteChanged += adapter.Handler;
        }
        
        public void UnregisterCanExecuteChangedIDeviceFilterFunctionEvent(CanExecuteChangedIDeviceFilterFunctionEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIDeviceFilterFunctionEventGeneratedAdapter adapter = null;
            _CanExecuteChangedIDeviceFilterFunctionDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            // An event remote object that was not registered, or was already removed, is ignored.
            if(adapter == null) return;
            _baseObject.CanExecuteChanged -= adapter.Handler;
            _CanExecuteChangedIDeviceFilterFunctionDictionary.Remove(eventGeneratedRemoteObject);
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
					// A non-null array is replaced by a new one from ToArray before it reaches the
					// real object.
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
        /// Releases the lease in the same way as the diagnosis remote object: base cleanup, sponsor
        /// unregistration with errors ignored, then the lease's non-public Cancel method if it is
        /// found.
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
