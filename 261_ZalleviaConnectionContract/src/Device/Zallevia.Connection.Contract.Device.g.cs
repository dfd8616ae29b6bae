#pragma warning disable 1591
using System;
using System.Linq;

namespace Zallevia.Connection.Contract.Device {
    
    
    public class IDevice2GeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private IDevice2 _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        private readonly System.Collections.Generic.Dictionary<DeviceFunctionAddedIDevice2EventGeneratedRemoteObject, DeviceFunctionAddedIDevice2EventGeneratedAdapter> _DeviceFunctionAddedIDevice2Dictionary = new System.Collections.Generic.Dictionary<DeviceFunctionAddedIDevice2EventGeneratedRemoteObject, DeviceFunctionAddedIDevice2EventGeneratedAdapter>();
        
        private readonly System.Collections.Generic.Dictionary<DeviceFunctionRemovedIDevice2EventGeneratedRemoteObject, DeviceFunctionRemovedIDevice2EventGeneratedAdapter> _DeviceFunctionRemovedIDevice2Dictionary = new System.Collections.Generic.Dictionary<DeviceFunctionRemovedIDevice2EventGeneratedRemoteObject, DeviceFunctionRemovedIDevice2EventGeneratedAdapter>();
        
        public IDevice2GeneratedRemoteObject(IDevice2 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

		#region Interface methods

		public System.AddIn.Contract.IListContract<object> GetAllDeviceFunctions_1592293373() {
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract(((System.Collections.Generic.IList<Zallevia.Connection.Contract.Device.IDeviceFunction>)(((IDevice)(_baseObject)).GetAllDeviceFunctions())), ((System.Converter<Zallevia.Connection.Contract.Device.IDeviceFunction, object>)((IDeviceFunction realValue) => ((object)(_serviceLibrary.CreateRemoteObject<IDeviceFunction>(realValue))))), ((System.Converter<object, Zallevia.Connection.Contract.Device.IDeviceFunction>)((generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IDeviceFunction>(generatedRemoteObject))));
		}

        
        public object GetDeviceFunction_16560263<TFunction>() where TFunction : Zallevia.Connection.Contract.Device.IDeviceFunction {
            if ((typeof(TFunction) == typeof(System.Windows.FrameworkElement))) {
                return Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>(((System.Windows.FrameworkElement)((object)(((IDevice)(_baseObject)).GetDeviceFunction<TFunction>())))
                            , ((System.Func<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>)(c => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))))));
            }
            else {            
			return _serviceLibrary.CreateRemoteObject(((IDevice)(_baseObject)).GetDeviceFunction<TFunction>());
            }
		}

        
        public void RegisterDeviceFunctionAddedIDevice2Event(DeviceFunctionAddedIDevice2EventGeneratedRemoteObject eventGeneratedRemoteObject) {
            var handler = new DeviceFunctionAddedIDevice2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _DeviceFunctionAddedIDevice2Dictionary.Add(eventGeneratedRemoteObject, handler);
            _baseObject.DeviceFunctionAdded += handler.Handler;
		}

        
        public void UnregisterDeviceFunctionAddedIDevice2Event(DeviceFunctionAddedIDevice2EventGeneratedRemoteObject eventGeneratedRemoteObject) {
            DeviceFunctionAddedIDevice2EventGeneratedAdapter handler = null;
            _DeviceFunctionAddedIDevice2Dictionary.TryGetValue(eventGeneratedRemoteObject, out handler);
            if ((handler == null)) {
                return;
            }
            _baseObject.DeviceFunctionAdded -= handler.Handler;
            _DeviceFunctionAddedIDevice2Dictionary.Remove(eventGeneratedRemoteObject);
		}

        
        public void RegisterDeviceFunctionRemovedIDevice2Event(DeviceFunctionRemovedIDevice2EventGeneratedRemoteObject eventGeneratedRemoteObject) {
            var handler = new DeviceFunctionRemovedIDevice2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _DeviceFunctionRemovedIDevice2Dictionary.Add(eventGeneratedRemoteObject, handler);
            _baseObject.DeviceFunctionRemoved += handler.Handler;
		}

        
        public void UnregisterDeviceFunctionRemovedIDevice2Event(DeviceFunctionRemovedIDevice2EventGeneratedRemoteObject eventGeneratedRemoteObject) {
            DeviceFunctionRemovedIDevice2EventGeneratedAdapter handler = null;
            _DeviceFunctionRemovedIDevice2Dictionary.TryGetValue(eventGeneratedRemoteObject, out handler);
            if ((handler == null)) {
                return;
            }
            _baseObject.DeviceFunctionRemoved -= handler.Handler;
            _DeviceFunctionRemovedIDevice2Dictionary.Remove(eventGeneratedRemoteObject);
		}

        #endregion

        #region Interface properties

        public string Name {
            get {
				return _baseObject.Name;
            }
        }
        
        public string Type {
            get {
				return _baseObject.Type;
            }
        }
        
        public System.Collections.Generic.KeyValuePair<string, string>[] AdditionalInformation {
            get {
				return _baseObject.AdditionalInformation;
            }
        }
        
        public Zallevia.Connection.Contract.Device.ConnectionString[] ConnectionStrings {
            get {
				return _baseObject.ConnectionStrings;
            }
        }

        #endregion

        #region Interface events

        #endregion

        #region IGeneratedTypesBase implementation
        
        public bool IsGeneratedPipeElementValid() {
            return _baseObject != null;
		}

        #endregion        
		#region Forwarder stuff
		protected override void OnFinalRevoke() {
            base.OnFinalRevoke();

            var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();

            if (lease == null) return;

            try {
                lease.Unregister(this);
            }
            catch { }            

            var leaseCancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => (info.Name == "Cancel"));
            leaseCancelMethod?.Invoke(lease, null);
        }

        #endregion
    }
    
    
    public class IDeviceFactoryServiceGeneratedAdapter : Zallevia.Connection.Contract.Device.IDeviceFactoryService, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IDeviceFactoryServiceGeneratedRemoteObject _remoteObject;
        
        public IDeviceFactoryServiceGeneratedAdapter(IDeviceFactoryServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject == null) 
                        ? null 
                        : new System.AddIn.Pipeline.ContractHandle(remoteObject));
        }

		#region Interface methods

		public System.Threading.Tasks.Task<Zallevia.Connection.Contract.Device.IDevice> CreateDeviceAsync(System.Guid componentId, Zallevia.Connection.Contract.Device.ConnectionString connectionString) {
			try {
            Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<IDevice> completionSource = null;
            completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<IDevice>(_serviceLibrary);
            _remoteObject.CreateDeviceAsync(componentId, connectionString, completionSource);
		    return completionSource.Task;
            }
            catch (System.NullReferenceException ex) { return System.Threading.Tasks.Task.FromException<Zallevia.Connection.Contract.Device.IDevice>(ex); }
        }
        
        #endregion
        #region Interface events

		#endregion

		#region IDisposable implementation
		
        public void Dispose() {
			_remoteObject.Dispose_56182074();
        }
        
        #endregion
        
        #region IGeneratedTypesBase implementation
        
        public bool IsGeneratedPipeElementValid() {
            return _remoteObject != null;
		}
        
        #endregion
        
		#region Forwarder stuff
		public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (System.Exception) {
            }
            _remoteObject = null;
        }
        
        ~IDeviceFactoryServiceGeneratedAdapter() {
            Destroy();
        }
        #endregion
    }
    
    
    public class IDeviceFactoryServiceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private IDeviceFactoryService _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public IDeviceFactoryServiceGeneratedRemoteObject(IDeviceFactoryService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

		#region Interface methods

		public void CreateDeviceAsync(System.Guid componentId, Zallevia.Connection.Contract.Device.ConnectionString connectionString, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.IDevice> completionSource) {
		    Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => _baseObject.CreateDeviceAsync(componentId, connectionString)), completionSource, _serviceLibrary);		
		}

		
        public void Dispose_56182074() {
            ((System.IDisposable)_baseObject).Dispose();
		}
        #endregion
        
        #region IGeneratedTypesBase implementation
        
        public bool IsGeneratedPipeElementValid() {
            return _baseObject != null;
		}

        #endregion        
		#region Forwarder stuff
		protected override void OnFinalRevoke() {
            base.OnFinalRevoke();

            var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();

            if (lease == null) return;

            try {
                lease.Unregister(this);
            }
            catch { }            

            var leaseCancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => (info.Name == "Cancel"));
            leaseCancelMethod?.Invoke(lease, null);
        }

        #endregion
    }
    
    public class CanExecuteChangedIDeviceFunctionEventGeneratedAdapter {

        private readonly CanExecuteChangedIDeviceFunctionEventGeneratedRemoteObject _wrappedObject;

        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private System.AddIn.Pipeline.ContractHandle _handle;

        public CanExecuteChangedIDeviceFunctionEventGeneratedAdapter(CanExecuteChangedIDeviceFunctionEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
				_handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        public void Handler(object sender, System.EventArgs args) {
            _wrappedObject.Invoke(args);
        }
    }
    
    
    public class IDeviceFunctionGeneratedAdapter : Zallevia.Connection.Contract.Device.IDeviceFunction, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IDeviceFunctionGeneratedRemoteObject _remoteObject;

        private System.Collections.Generic.Dictionary<System.EventHandler, CanExecuteChangedIDeviceFunctionEventGeneratedRemoteObject> _CanExecuteChangedIDeviceFunctionDictionary = new System.Collections.Generic.Dictionary<System.EventHandler, CanExecuteChangedIDeviceFunctionEventGeneratedRemoteObject>();

        public IDeviceFunctionGeneratedAdapter(IDeviceFunctionGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject == null) 
                        ? null 
                        : new System.AddIn.Pipeline.ContractHandle(remoteObject));
        }
        #region Interface properties

        public System.Collections.Generic.KeyValuePair<string, string>[] Headers {
            get {
				return _remoteObject.Headers;
            }
            set {
				_remoteObject.Headers = value;
            }
        }

        public bool CanExecute {
            get {
				return _remoteObject.CanExecute;
            }
        }
        
        public string Name {
            get {
				return _remoteObject.Name;
            }
        }

        #endregion

        #region Interface events

        public event System.EventHandler CanExecuteChanged {
		    add {
				    if (_CanExecuteChangedIDeviceFunctionDictionary.ContainsKey(value))
						return;
				    CanExecuteChangedIDeviceFunctionEventGeneratedRemoteObject eventGeneratedRemoteObject = new CanExecuteChangedIDeviceFunctionEventGeneratedRemoteObject(this, value, _serviceLibrary);
					_CanExecuteChangedIDeviceFunctionDictionary.Add(value, eventGeneratedRemoteObject);
					Plugin.Hosting.HelperClasses.Env.SafeInvoke(new Action(() => _remoteObject.RegisterCanExecuteChangedIDeviceFunctionEvent(eventGeneratedRemoteObject)));
		    }
			remove {
					CanExecuteChangedIDeviceFunctionEventGeneratedRemoteObject eventGeneratedRemoteObject;
					_CanExecuteChangedIDeviceFunctionDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
					if (eventGeneratedRemoteObject == null)
						return;
				Plugin.Hosting.HelperClasses.Env.SafeInvoke(new Action(() => _remoteObject.UnregisterCanExecuteChangedIDeviceFunctionEvent(eventGeneratedRemoteObject)));
					_CanExecuteChangedIDeviceFunctionDictionary.Remove(value);
					(eventGeneratedRemoteObject as IDisposable)?.Dispose();				
			}
		}

        
        #endregion
        
        #region IGeneratedTypesBase implementation
        
        public bool IsGeneratedPipeElementValid() {
            return _remoteObject != null;
		}
        
        #endregion
        
		#region Forwarder stuff
		public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (System.Exception) {
            }
            _remoteObject = null;
        }
        
        ~IDeviceFunctionGeneratedAdapter() {
            Destroy();
        }
        #endregion
    }
    
    public class CanExecuteChangedIDeviceFunctionEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable {
        
        private IDeviceFunctionGeneratedAdapter _wrappedObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private System.EventHandler _eventHandler;
        
        public CanExecuteChangedIDeviceFunctionEventGeneratedRemoteObject(IDeviceFunctionGeneratedAdapter wrappedObject, System.EventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        
        public void Invoke(System.EventArgs args) {
            _eventHandler?.Invoke(_wrappedObject, args);
        }
        
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                _eventHandler = null;
                _wrappedObject = null;
                var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
                if (lease == null) return;
                try {
                    lease.Unregister(this);
                }
                catch { }
            }
        }
    }

    public class IDeviceFunctionGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private IDeviceFunction _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        private readonly System.Collections.Generic.Dictionary<CanExecuteChangedIDeviceFunctionEventGeneratedRemoteObject, CanExecuteChangedIDeviceFunctionEventGeneratedAdapter> _CanExecuteChangedIDeviceFunctionDictionary = new System.Collections.Generic.Dictionary<CanExecuteChangedIDeviceFunctionEventGeneratedRemoteObject, CanExecuteChangedIDeviceFunctionEventGeneratedAdapter>();

        public IDeviceFunctionGeneratedRemoteObject(IDeviceFunction baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

		#region Interface methods

		
        public void RegisterCanExecuteChangedIDeviceFunctionEvent(CanExecuteChangedIDeviceFunctionEventGeneratedRemoteObject eventGeneratedRemoteObject) {
            var handler = new CanExecuteChangedIDeviceFunctionEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _CanExecuteChangedIDeviceFunctionDictionary.Add(eventGeneratedRemoteObject, handler);
            _baseObject.CanExecuteChanged += handler.Handler;
		}

        
        public void UnregisterCanExecuteChangedIDeviceFunctionEvent(CanExecuteChangedIDeviceFunctionEventGeneratedRemoteObject eventGeneratedRemoteObject) {
            CanExecuteChangedIDeviceFunctionEventGeneratedAdapter handler = null;
            _CanExecuteChangedIDeviceFunctionDictionary.TryGetValue(eventGeneratedRemoteObject, out handler);
            if ((handler == null)) {
                return;
            }
            _baseObject.CanExecuteChanged -= handler.Handler;
            _CanExecuteChangedIDeviceFunctionDictionary.Remove(eventGeneratedRemoteObject);
		}

        #endregion

        #region Interface properties

        public System.Collections.Generic.KeyValuePair<string, string>[] Headers {
            get {
				return _baseObject.Headers;
            }
            set {
				_baseObject.Headers = value?.ToArray();
            }
        }

	
        public bool CanExecute {
            get {
				return _baseObject.CanExecute;
            }
        }
        
        public string Name {
            get {
				return _baseObject.Name;
            }
        }

        #endregion

        #region Interface events

        #endregion

        #region IGeneratedTypesBase implementation
        
        public bool IsGeneratedPipeElementValid() {
            return _baseObject != null;
		}

        #endregion        
		#region Forwarder stuff
		protected override void OnFinalRevoke() {
            base.OnFinalRevoke();

            var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();

            if (lease == null) return;

            try {
                lease.Unregister(this);
            }
            catch { }            

            var leaseCancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => (info.Name == "Cancel"));
            leaseCancelMethod?.Invoke(lease, null);
        }

        #endregion
    }
    
    
    public class IDeviceTypeGeneratedAdapter : Zallevia.Connection.Contract.Device.IDeviceType, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IDeviceTypeGeneratedRemoteObject _remoteObject;
        
        public IDeviceTypeGeneratedAdapter(IDeviceTypeGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject == null) 
                        ? null 
                        : new System.AddIn.Pipeline.ContractHandle(remoteObject));
        }

		#region Interface methods

		public Zallevia.Connection.Contract.Device.IDeviceFunction[] GetAllDeviceFunctions() {
            var tmp= System.AddIn.Pipeline.CollectionAdapters.ToIList(_remoteObject.GetAllDeviceFunctions_1592293373(), ((System.Converter<object, Zallevia.Connection.Contract.Device.IDeviceFunction>)(generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IDeviceFunction>(generatedRemoteObject))), ((System.Converter<Zallevia.Connection.Contract.Device.IDeviceFunction, object>)(adapter => ((object)(_serviceLibrary.CreateRemoteObject<IDeviceFunction>(adapter))))));
		    return tmp?.ToArray();
		}

        
        public TFunction GetDeviceFunction<TFunction>() where TFunction : Zallevia.Connection.Contract.Device.IDeviceFunction {
        	if ((typeof(TFunction) == typeof(System.Windows.FrameworkElement)))
			{
			    return (TFunction)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetDeviceFunction_16560263<TFunction>()
                            , System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
			} else {                
				return _serviceLibrary.CreateAdapterObject<TFunction>(_remoteObject.GetDeviceFunction_16560263<TFunction>());
            }
        }
        #endregion
		#region Interface properties

        public string Name {
            get {
				return _remoteObject.Name;
            }
        }
        
        public System.Collections.Generic.KeyValuePair<string, string>[] AdditionalInformation {
            get {
				return _remoteObject.AdditionalInformation;
            }
        }
        #endregion
        #region Interface events
		#endregion
        
        #region IGeneratedTypesBase implementation
        
        public bool IsGeneratedPipeElementValid() {
            return _remoteObject != null;
		}
        
        #endregion
        
		#region Forwarder stuff
		public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (System.Exception) {
            }
            _remoteObject = null;
        }
        
        ~IDeviceTypeGeneratedAdapter() {
            Destroy();
        }
        #endregion
    }
    
    
    public class IDeviceTypeGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private IDeviceType _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public IDeviceTypeGeneratedRemoteObject(IDeviceType baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

		#region Interface methods

		public System.AddIn.Contract.IListContract<object> GetAllDeviceFunctions_1592293373() {
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract(((System.Collections.Generic.IList<Zallevia.Connection.Contract.Device.IDeviceFunction>)(_baseObject.GetAllDeviceFunctions())), ((System.Converter<Zallevia.Connection.Contract.Device.IDeviceFunction, object>)((IDeviceFunction realValue) => ((object)(_serviceLibrary.CreateRemoteObject<IDeviceFunction>(realValue))))), ((System.Converter<object, Zallevia.Connection.Contract.Device.IDeviceFunction>)((generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IDeviceFunction>(generatedRemoteObject))));
		}

        
        public object GetDeviceFunction_16560263<TFunction>() where TFunction : Zallevia.Connection.Contract.Device.IDeviceFunction {
	            if ((typeof(TFunction) == typeof(System.Windows.FrameworkElement)))
				{
				    return Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>(((System.Windows.FrameworkElement)((object)(_baseObject.GetDeviceFunction<TFunction>())))
				                            , c => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
				} else {
			
				return _serviceLibrary.CreateRemoteObject(_baseObject.GetDeviceFunction<TFunction>());
            }                    
        }

        #endregion

         #region Interface properties
		 
         public string Name {
            get {
				return _baseObject.Name;
            }
        }

        public System.Collections.Generic.KeyValuePair<string, string>[] AdditionalInformation {
            get {
				return _baseObject.AdditionalInformation;
            }
        }
        
        #endregion
	

        #region IGeneratedTypesBase implementation
        
        public bool IsGeneratedPipeElementValid() {
            return _baseObject != null;
		}

        #endregion        
		#region Forwarder stuff
		protected override void OnFinalRevoke() {
            base.OnFinalRevoke();

            var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();

            if (lease == null) return;

            try {
                lease.Unregister(this);
            }
            catch { }            

            var leaseCancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => (info.Name == "Cancel"));
            leaseCancelMethod?.Invoke(lease, null);
        }

        #endregion
    }
	
    public class IWibuLicenseGeneratedAdapter : Zallevia.Connection.Contract.Device.IWibuLicense, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IWibuLicenseGeneratedRemoteObject _remoteObject;
        
        public IWibuLicenseGeneratedAdapter(IWibuLicenseGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject == null) 
                        ? null 
                        : new System.AddIn.Pipeline.ContractHandle(remoteObject));
        }
        #region Interface properties

        public string ProductKey {
            get {
				return _remoteObject.ProductKey;
            }
        }
        
        public string CmContainerSerial {
            get {
				return _remoteObject.CmContainerSerial;
            }
        }
        
        public string UniqueId {
            get {
				return _remoteObject.UniqueId;
            }
        }
        
        public string Success {
            get {
				return _remoteObject.Success;
            }
        }
        
        public string RaC {
            get {
				return _remoteObject.RaC;
            }
        }
        
        #endregion
        #region Interface events
		#endregion
        
        #region IGeneratedTypesBase implementation
        
        public bool IsGeneratedPipeElementValid() {
            return _remoteObject != null;
		}
        
        #endregion
        
		#region Forwarder stuff
		public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (System.Exception) {
            }
            _remoteObject = null;
        }
        
        ~IWibuLicenseGeneratedAdapter() {
            Destroy();
        }
        #endregion
    }
    
    
    public class IWibuLicenseGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private IWibuLicense _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public IWibuLicenseGeneratedRemoteObject(IWibuLicense baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        #region Interface properties

	 public string ProductKey {
            get {
				return _baseObject.ProductKey;
            }
        }
        
        public string CmContainerSerial {
            get {
				return _baseObject.CmContainerSerial;
            }
        }
        
        public string UniqueId {
            get {
				return _baseObject.UniqueId;
            }
        }
        
        public string Success {
            get {
				return _baseObject.Success;
            }
        }
        
        public string RaC {
            get {
				return _baseObject.RaC;
            }
        }
        
        #endregion
		#region Interface events
		#endregion
        #region IGeneratedTypesBase implementation
        
        public bool IsGeneratedPipeElementValid() {
            return _baseObject != null;
		}
        #endregion        
		#region Forwarder stuff
		protected override void OnFinalRevoke() {
            base.OnFinalRevoke();

            var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();

            if (lease == null) return;

            try {
                lease.Unregister(this);
            }
            catch { }            

            var leaseCancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => (info.Name == "Cancel"));
            leaseCancelMethod?.Invoke(lease, null);
        }

        #endregion
    }
}
#pragma warning restore 1591
