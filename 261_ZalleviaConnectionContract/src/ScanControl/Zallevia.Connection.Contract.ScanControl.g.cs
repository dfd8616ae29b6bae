using System.Linq;

namespace Zallevia.Connection.Contract.ScanControl
{
    public  class StartScanIScanControlServiceEventGeneratedAdapter
    {
        private readonly StartScanIScanControlServiceEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;
        public StartScanIScanControlServiceEventGeneratedAdapter(StartScanIScanControlServiceEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        public void Handler(object sender, StartScanEventArgs args)
        {
            _wrappedObject.Invoke((StartScanEventArgsGeneratedRemoteObject) StartScanEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
        }
    }
    public  class PropertyChangedIScanControlServiceEventGeneratedAdapter
    {
        private readonly PropertyChangedIScanControlServiceEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;
        public PropertyChangedIScanControlServiceEventGeneratedAdapter(PropertyChangedIScanControlServiceEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        public void Handler(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            _wrappedObject.Invoke(new Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    }
    public  class IScanControlServiceGeneratedAdapter : IScanControlService,  System.ComponentModel.INotifyPropertyChanged, System.IDisposable,  Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IScanControlServiceGeneratedRemoteObject _remoteObject;
        private System.Collections.Generic.Dictionary<System.EventHandler<StartScanEventArgs>, StartScanIScanControlServiceEventGeneratedRemoteObject> _StartScanIScanControlServiceDictionary = new System.Collections.Generic.Dictionary<System.EventHandler<StartScanEventArgs>, StartScanIScanControlServiceEventGeneratedRemoteObject>();
        private System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIScanControlServiceEventGeneratedRemoteObject> _PropertyChangedIScanControlServiceDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIScanControlServiceEventGeneratedRemoteObject>();
        public IScanControlServiceGeneratedAdapter(IScanControlServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        public bool CustomFilter(Zallevia.Connection.Contract.ScanControl.IScanDevice scanDevice)
        {
            return _remoteObject.CustomFilter_975614893((scanDevice == null) ? null : IScanDeviceObjectCreator0.CreateGeneratedRemoteObject(scanDevice, _serviceLibrary));
        }
        public void ScanDeviceSelected(Zallevia.Connection.Contract.ScanControl.IScanDevice scanDevice)
        {
            _remoteObject.ScanDeviceSelected_1167484904((scanDevice == null) ? null : IScanDeviceObjectCreator0.CreateGeneratedRemoteObject(scanDevice, _serviceLibrary));
        }
        public void Dispose()
        {
            _remoteObject.Dispose_56182074();
        }
        public event System.EventHandler<StartScanEventArgs> StartScan
        {
            add
            {
                if (_StartScanIScanControlServiceDictionary.ContainsKey(value))
                {
                    return;
                }
                var eventGeneratedRemoteObject = new StartScanIScanControlServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _StartScanIScanControlServiceDictionary.Add(value, eventGeneratedRemoteObject);
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => 
                {
                    _remoteObject.RegisterStartScanIScanControlServiceEvent(eventGeneratedRemoteObject);
                });
            }
            remove
            {
                StartScanIScanControlServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
                _StartScanIScanControlServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject==null)
                {
                    return;
                }
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => 
                {
                    _remoteObject.UnregisterStartScanIScanControlServiceEvent(eventGeneratedRemoteObject);
                });
                _StartScanIScanControlServiceDictionary.Remove(value);
                System.IDisposable d = eventGeneratedRemoteObject as System.IDisposable;
                if (d!=null)
                {
                    d.Dispose();
                }
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedIScanControlServiceDictionary.ContainsKey(value))
                {
                    return;
                }
                var eventGeneratedRemoteObject = new PropertyChangedIScanControlServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedIScanControlServiceDictionary.Add(value, eventGeneratedRemoteObject);
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => 
                {
                    _remoteObject.RegisterPropertyChangedIScanControlServiceEvent(eventGeneratedRemoteObject);
                });
            }
            remove
            {
                PropertyChangedIScanControlServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
                _PropertyChangedIScanControlServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject==null)
                {
                    return;
                }
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => 
                {
                    _remoteObject.UnregisterPropertyChangedIScanControlServiceEvent(eventGeneratedRemoteObject);
                });
                _PropertyChangedIScanControlServiceDictionary.Remove(value);
                System.IDisposable d = eventGeneratedRemoteObject as System.IDisposable;
                if (d!=null)
                {
                    d.Dispose();
                }
            }
        }
        public bool UseStandardFilter
        {
            get
            {
                return _remoteObject.UseStandardFilter;
            }
        }
        public bool AutoScan
        {
            get
            {
                return _remoteObject.AutoScan;
            }
        }
        public bool IsGeneratedPipeElementValid()
        {
            return (_remoteObject != null);
        }
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (System.Exception)
            {
            }
            _remoteObject = null;
        }
        ~IScanControlServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
    public  class StartScanIScanControlServiceEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private IScanControlServiceGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.EventHandler<StartScanEventArgs> _eventHandler;
        public StartScanIScanControlServiceEventGeneratedRemoteObject(IScanControlServiceGeneratedAdapter wrappedObject, System.EventHandler<StartScanEventArgs> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(StartScanEventArgsGeneratedRemoteObject eventArgsRemoteObject)
        {
            var originalEventArgsAdapter = (StartScanEventArgs) StartScanEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
            if (_eventHandler != null)
            {
                _eventHandler(_wrappedObject, originalEventArgsAdapter);
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease thisILease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
                if (thisILease != null)
                {
                    try
                    {
                        thisILease.Unregister(this);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
    public  class PropertyChangedIScanControlServiceEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private IScanControlServiceGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.ComponentModel.PropertyChangedEventHandler _eventHandler;
        public PropertyChangedIScanControlServiceEventGeneratedRemoteObject(IScanControlServiceGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (_eventHandler != null)
            {
                _eventHandler(_wrappedObject, args);
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease thisILease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
                if (thisILease != null)
                {
                    try
                    {
                        thisILease.Unregister(this);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
    public  class IScanControlServiceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase,  Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private IScanControlService _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        private readonly System.Collections.Generic.Dictionary<StartScanIScanControlServiceEventGeneratedRemoteObject, StartScanIScanControlServiceEventGeneratedAdapter> _StartScanIScanControlServiceDictionary = new System.Collections.Generic.Dictionary<StartScanIScanControlServiceEventGeneratedRemoteObject, StartScanIScanControlServiceEventGeneratedAdapter>();
        private readonly System.Collections.Generic.Dictionary<PropertyChangedIScanControlServiceEventGeneratedRemoteObject, PropertyChangedIScanControlServiceEventGeneratedAdapter> _PropertyChangedIScanControlServiceDictionary = new System.Collections.Generic.Dictionary<PropertyChangedIScanControlServiceEventGeneratedRemoteObject, PropertyChangedIScanControlServiceEventGeneratedAdapter>();
        public IScanControlServiceGeneratedRemoteObject(IScanControlService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        public bool CustomFilter_975614893(object scanDevice)
        {
            return _baseObject.CustomFilter((scanDevice == null) ? null : (Zallevia.Connection.Contract.ScanControl.IScanDevice) IScanDeviceObjectCreator0.CreateGeneratedAdapter(scanDevice, _serviceLibrary));
        }
        public void ScanDeviceSelected_1167484904(object scanDevice)
        {
            _baseObject.ScanDeviceSelected((scanDevice == null) ? null : (Zallevia.Connection.Contract.ScanControl.IScanDevice) IScanDeviceObjectCreator0.CreateGeneratedAdapter(scanDevice, _serviceLibrary));
        }
        public void Dispose_56182074()
        {
            _baseObject.Dispose();
        }
        public void RegisterStartScanIScanControlServiceEvent(StartScanIScanControlServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var propertyEventAdapter = new StartScanIScanControlServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _StartScanIScanControlServiceDictionary.Add(eventGeneratedRemoteObject, propertyEventAdapter);
            _baseObject.StartScan += propertyEventAdapter.Handler;
        }
        public void UnregisterStartScanIScanControlServiceEvent(StartScanIScanControlServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            StartScanIScanControlServiceEventGeneratedAdapter propertyEventAdapter;
            _StartScanIScanControlServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out propertyEventAdapter);
            if (propertyEventAdapter == null)
            {
                return;
            }
            _baseObject.StartScan -= propertyEventAdapter.Handler;
            _StartScanIScanControlServiceDictionary.Remove(eventGeneratedRemoteObject);
        }
        public void RegisterPropertyChangedIScanControlServiceEvent(PropertyChangedIScanControlServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var propertyEventAdapter = new PropertyChangedIScanControlServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedIScanControlServiceDictionary.Add(eventGeneratedRemoteObject, propertyEventAdapter);
            _baseObject.PropertyChanged += propertyEventAdapter.Handler;
        }
        public void UnregisterPropertyChangedIScanControlServiceEvent(PropertyChangedIScanControlServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIScanControlServiceEventGeneratedAdapter propertyEventAdapter;
            _PropertyChangedIScanControlServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out propertyEventAdapter);
            if (propertyEventAdapter == null)
            {
                return;
            }
            _baseObject.PropertyChanged -= propertyEventAdapter.Handler;
            _PropertyChangedIScanControlServiceDictionary.Remove(eventGeneratedRemoteObject);
        }
        public bool UseStandardFilter
        {
            get
            {
                return _baseObject.UseStandardFilter;
            }
        }
        public bool AutoScan
        {
            get
            {
                return _baseObject.AutoScan;
            }
        }
        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease thisILease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if (thisILease != null)
            {
                try
                {
                    thisILease.Unregister(this);
                }
                catch
                {
                }
                System.Reflection.MethodInfo cancelMethod = thisILease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                if (cancelMethod != null)
                {
                    cancelMethod.Invoke(thisILease, null);
                }
            }
        }
    }
    public  class IScanDeviceGeneratedAdapter : IScanDevice,  Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IScanDeviceGeneratedRemoteObject _remoteObject;
        public IScanDeviceGeneratedAdapter(IScanDeviceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        public string Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }
        public string Type
        {
            get
            {
                return _remoteObject.Type;
            }
        }
        public string Partnumber
        {
            get
            {
                return _remoteObject.Partnumber;
            }
        }
        public string Productkey
        {
            get
            {
                return _remoteObject.Productkey;
            }
        }
        public Zallevia.Connection.Contract.Device.ConnectionString FirstConnectionString
        {
            get
            {
                return _remoteObject.FirstConnectionString;
            }
        }
        public bool IsGeneratedPipeElementValid()
        {
            return (_remoteObject != null);
        }
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (System.Exception)
            {
            }
            _remoteObject = null;
        }
        ~IScanDeviceGeneratedAdapter()
        {
            Destroy();
        }
    }
    public  class IScanDeviceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase,  Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private IScanDevice _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        public IScanDeviceGeneratedRemoteObject(IScanDevice baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        public string Name
        {
            get
            {
                return _baseObject.Name;
            }
        }
        public string Type
        {
            get
            {
                return _baseObject.Type;
            }
        }
        public string Partnumber
        {
            get
            {
                return _baseObject.Partnumber;
            }
        }
        public string Productkey
        {
            get
            {
                return _baseObject.Productkey;
            }
        }
        public Zallevia.Connection.Contract.Device.ConnectionString FirstConnectionString
        {
            get
            {
                return _baseObject.FirstConnectionString;
            }
        }
        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease thisILease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if (thisILease != null)
            {
                try
                {
                    thisILease.Unregister(this);
                }
                catch
                {
                }
                System.Reflection.MethodInfo cancelMethod = thisILease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                if (cancelMethod != null)
                {
                    cancelMethod.Invoke(thisILease, null);
                }
            }
        }
    }
}
