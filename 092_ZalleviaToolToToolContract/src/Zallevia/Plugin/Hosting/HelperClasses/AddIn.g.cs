namespace Zallevia.Plugin.Hosting.HelperClasses
{
    using System;
    
    
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
    public class INotifyPropertyChangedGeneratedAdapter : System.ComponentModel.INotifyPropertyChanged
    {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private INotifyPropertyChangedGeneratedRemoteObject _remoteObject;
        
        private System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
        
        public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = new System.AddIn.Pipeline.ContractHandle(remoteObject);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
                {
                    return;
                }
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedINotifyPropertyChangedDictionary.Add(value, eventGeneratedRemoteObject);
                _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
            }
            remove
            {
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject;
                _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if ((eventGeneratedRemoteObject == null))
                {
                    return;
                }
                _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
                _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);
                IDisposable disposable = eventGeneratedRemoteObject as IDisposable;
                if ((disposable != null))
                {
                    disposable.Dispose();
                }
            }
        }
    }
#endif
    
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
    public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase
    {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
        
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly System.ComponentModel.PropertyChangedEventHandler _eventHandler;
        
        public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
        {
            _eventHandler(_wrappedObject, args);
        }
    }
#endif
    
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
    public class INotifyPropertyChangedGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase
    {
        
        private System.ComponentModel.INotifyPropertyChanged _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();

        public INotifyPropertyChangedGeneratedRemoteObject(System.ComponentModel.INotifyPropertyChanged baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
        }

        public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter eventGeneratedAdapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
            _baseObject.PropertyChanged += eventGeneratedAdapter.Handler;
        }
        public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter eventGeneratedAdapter;
            _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            if ((eventGeneratedAdapter == null))
            {
                return;
            }
            _baseObject.PropertyChanged -= eventGeneratedAdapter.Handler;
            _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
        }
    }
#endif
    
    //
    // Arguments for property changed event
    //
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
    [System.Serializable]
    public class SerializeablePropertyChangedEventArgs : System.ComponentModel.PropertyChangedEventArgs, System.Runtime.Serialization.ISerializable
    {
        private readonly string _propertyName;
        
        public SerializeablePropertyChangedEventArgs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this()
        {
            _propertyName = (string)info.GetValue("props", typeof(string));
        }

        public SerializeablePropertyChangedEventArgs() : base((string)(null))
        {
        }

        public SerializeablePropertyChangedEventArgs(System.ComponentModel.PropertyChangedEventArgs wrappedEventArgs) : base((string)(null))
        {
            _propertyName = wrappedEventArgs.PropertyName;
        }

        public override string PropertyName
        {
            get
            {
                return _propertyName;
            }
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("props", PropertyName, typeof(string));
        }
    }
#endif
}

namespace Zallevia.ToolToTool.Contract
{
    using System;
    
    
    public class IToolConnectionGeneratedAdapter : Zallevia.ToolToTool.Contract.IToolConnection, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IToolConnectionGeneratedRemoteObject _remoteObject;
        
        public IToolConnectionGeneratedAdapter(IToolConnectionGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject != null) 
                        ? new System.AddIn.Pipeline.ContractHandle(remoteObject) 
                        : null);
        }
        
        public System.Guid Id
        {
            get
            {
                return _remoteObject.Id;
            }
        }
        public string SourceToolTip
        {
            get
            {
                return _remoteObject.SourceToolTip;
            }
        }
        public string TargetToolTip
        {
            get
            {
                return _remoteObject.TargetToolTip;
            }
        }
        public Zallevia.ToolToTool.Contract.IToolConnector SourceConnector
        {
            get
            {
                return ((Zallevia.ToolToTool.Contract.IToolConnector)(IToolConnectorObjectCreator0.CreateGeneratedAdapter(_remoteObject.SourceConnector, _serviceLibrary)));
            }
        }
        public Zallevia.ToolToTool.Contract.IToolConnector TargetConnector
        {
            get
            {
                return ((Zallevia.ToolToTool.Contract.IToolConnector)(IToolConnectorObjectCreator0.CreateGeneratedAdapter(_remoteObject.TargetConnector, _serviceLibrary)));
            }
        }
        public Zallevia.ToolToTool.Contract.IParameterSet ParameterSet
        {
            get
            {
                return ((Zallevia.ToolToTool.Contract.IParameterSet)(IParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.ParameterSet, _serviceLibrary)));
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
            catch(System.Exception )
            {
            }
            _remoteObject = null;
        }
        
        ~IToolConnectionGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    public class IToolConnectionGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.ToolToTool.Contract.IToolConnection _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        public IToolConnectionGeneratedRemoteObject(Zallevia.ToolToTool.Contract.IToolConnection baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public System.Guid Id
        {
            get
            {
                return _baseObject.Id;
            }
        }
        public string SourceToolTip
        {
            get
            {
                return _baseObject.SourceToolTip;
            }
        }
        public string TargetToolTip
        {
            get
            {
                return _baseObject.TargetToolTip;
            }
        }
        public object SourceConnector
        {
            get
            {
                return IToolConnectorObjectCreator0.CreateGeneratedRemoteObject(_baseObject.SourceConnector, _serviceLibrary);
            }
        }
        public object TargetConnector
        {
            get
            {
                return IToolConnectorObjectCreator0.CreateGeneratedRemoteObject(_baseObject.TargetConnector, _serviceLibrary);
            }
        }
        public object ParameterSet
        {
            get
            {
                return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ParameterSet, _serviceLibrary);
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease currentLease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((currentLease == null))
            {
                return;
            }
            try
            {
                currentLease.Unregister(this);
            }
            catch(System.Exception )
            {
            }
            System.Reflection.BindingFlags bindingFlags = (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            System.Reflection.MethodInfo cancelMethod = System.Linq.Enumerable.FirstOrDefault(currentLease.GetType().GetMethods(bindingFlags), info => (info.Name == "Cancel"));
            cancelMethod?.Invoke(currentLease, null);
        }
    }
    
    public class NotifyIToolConnectorEventGeneratedAdapter
    {
        private readonly NotifyIToolConnectorEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        public NotifyIToolConnectorEventGeneratedAdapter(NotifyIToolConnectorEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null))
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, string[] args)
        {
            _wrappedObject.Invoke(args);
        }
    }
    
    public class PropertyChangedIToolConnectorEventGeneratedAdapter
    {
        private readonly PropertyChangedIToolConnectorEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        public PropertyChangedIToolConnectorEventGeneratedAdapter(PropertyChangedIToolConnectorEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null))
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            _wrappedObject.Invoke(new Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    }
    
    public class IToolConnectorGeneratedAdapter : Zallevia.ToolToTool.Contract.IToolConnector, System.ComponentModel.INotifyPropertyChanged, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IToolConnectorGeneratedRemoteObject _remoteObject;
        
        private System.Collections.Generic.Dictionary<System.EventHandler<string[]>, NotifyIToolConnectorEventGeneratedRemoteObject> _NotifyIToolConnectorDictionary = new System.Collections.Generic.Dictionary<System.EventHandler<string[]>, NotifyIToolConnectorEventGeneratedRemoteObject>();
        
        private System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIToolConnectorEventGeneratedRemoteObject> _PropertyChangedIToolConnectorDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIToolConnectorEventGeneratedRemoteObject>();
        
        public IToolConnectorGeneratedAdapter(IToolConnectorGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject != null) 
                        ? new System.AddIn.Pipeline.ContractHandle(remoteObject) 
                        : null);
        }
        
        
        public void RaiseNotify(string[] args)
        {
            _remoteObject.RaiseNotify_3637967(args);
        }
        
        public event System.EventHandler<string[]> Notify
        {
            add
            {
                if (_NotifyIToolConnectorDictionary.ContainsKey(value))
                {
                    return;
                }
                NotifyIToolConnectorEventGeneratedRemoteObject eventGeneratedRemoteObject = new NotifyIToolConnectorEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _NotifyIToolConnectorDictionary.Add(value, eventGeneratedRemoteObject);
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(new System.Action(() => _remoteObject.RegisterNotifyIToolConnectorEvent(eventGeneratedRemoteObject)));
            }
            remove
            {
                NotifyIToolConnectorEventGeneratedRemoteObject eventGeneratedRemoteObject;
                _NotifyIToolConnectorDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if ((eventGeneratedRemoteObject == null))
                {
                    return;
                }
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(new System.Action(() => _remoteObject.UnregisterNotifyIToolConnectorEvent(eventGeneratedRemoteObject)));
                _NotifyIToolConnectorDictionary.Remove(value);
                System.IDisposable disposable = eventGeneratedRemoteObject;
                if ((disposable != null))
                {
                    disposable.Dispose();
                }
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedIToolConnectorDictionary.ContainsKey(value))
                {
                    return;
                }
                PropertyChangedIToolConnectorEventGeneratedRemoteObject eventGeneratedRemoteObject = new PropertyChangedIToolConnectorEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedIToolConnectorDictionary.Add(value, eventGeneratedRemoteObject);
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(new System.Action(() => _remoteObject.RegisterPropertyChangedIToolConnectorEvent(eventGeneratedRemoteObject)));
            }
            remove
            {
                PropertyChangedIToolConnectorEventGeneratedRemoteObject eventGeneratedRemoteObject;
                _PropertyChangedIToolConnectorDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if ((eventGeneratedRemoteObject == null))
                {
                    return;
                }
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(new System.Action(() => _remoteObject.UnregisterPropertyChangedIToolConnectorEvent(eventGeneratedRemoteObject)));
                _PropertyChangedIToolConnectorDictionary.Remove(value);
                System.IDisposable disposable = eventGeneratedRemoteObject;
                if ((disposable != null))
                {
                    disposable.Dispose();
                }
            }
        }
        
        public System.Guid InstanceId
        {
            get
            {
                return _remoteObject.InstanceId;
            }
        }
        public System.Guid Id
        {
            get
            {
                return _remoteObject.Id;
            }
        }
        public string Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }
        public string ToolTip
        {
            get
            {
                return _remoteObject.ToolTip;
            }
        }
        public Zallevia.ToolToTool.Contract.IParameterSet ParameterSet
        {
            get
            {
                return ((Zallevia.ToolToTool.Contract.IParameterSet)(IParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.ParameterSet, _serviceLibrary)));
            }
        }
        public Zallevia.ToolToTool.Contract.ConnectorRole Role
        {
            get
            {
                return _remoteObject.Role;
            }
        }
        public System.Guid ConnectionType
        {
            get
            {
                return _remoteObject.ConnectionType;
            }
        }
        public int MaxConnections
        {
            get
            {
                return _remoteObject.MaxConnections;
            }
        }
        public Zallevia.ToolToTool.Contract.ConnectorActions Actions
        {
            get
            {
                return _remoteObject.Actions;
            }
        }
        public bool Visible
        {
            get
            {
                return _remoteObject.Visible;
            }
        }
        public bool Enabled
        {
            get
            {
                return _remoteObject.Enabled;
            }
        }
        public string EnabledReason
        {
            get
            {
                return _remoteObject.EnabledReason;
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
            catch(System.Exception )
            {
            }
            _remoteObject = null;
        }
        
        ~IToolConnectorGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    public class NotifyIToolConnectorEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private IToolConnectorGeneratedAdapter _wrappedObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private System.EventHandler<string[]> _eventHandler;
        
        public NotifyIToolConnectorEventGeneratedRemoteObject(IToolConnectorGeneratedAdapter wrappedObject, System.EventHandler<string[]> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(string[] args)
        {
            _eventHandler?.Invoke(_wrappedObject, args);
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease currentLease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
                if ((currentLease == null))
                {
                    return;
                }
                try
                {
                    currentLease.Unregister(this);
                }
                catch(System.Exception )
                {
                }
            }
        }
    }
    
    public class PropertyChangedIToolConnectorEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        
        private IToolConnectorGeneratedAdapter _wrappedObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private System.ComponentModel.PropertyChangedEventHandler _eventHandler;
        
        public PropertyChangedIToolConnectorEventGeneratedRemoteObject(IToolConnectorGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
        {
            _eventHandler?.Invoke(_wrappedObject, args);
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease currentLease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
                if ((currentLease == null))
                {
                    return;
                }
                try
                {
                    currentLease.Unregister(this);
                }
                catch(System.Exception )
                {
                }
            }
        }
    }
    
    public class IToolConnectorGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.ToolToTool.Contract.IToolConnector _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        private readonly System.Collections.Generic.Dictionary<NotifyIToolConnectorEventGeneratedRemoteObject, NotifyIToolConnectorEventGeneratedAdapter> _NotifyIToolConnectorDictionary = new System.Collections.Generic.Dictionary<NotifyIToolConnectorEventGeneratedRemoteObject, NotifyIToolConnectorEventGeneratedAdapter>();
        private readonly System.Collections.Generic.Dictionary<PropertyChangedIToolConnectorEventGeneratedRemoteObject, PropertyChangedIToolConnectorEventGeneratedAdapter> _PropertyChangedIToolConnectorDictionary = new System.Collections.Generic.Dictionary<PropertyChangedIToolConnectorEventGeneratedRemoteObject, PropertyChangedIToolConnectorEventGeneratedAdapter>();
        public IToolConnectorGeneratedRemoteObject(Zallevia.ToolToTool.Contract.IToolConnector baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public void RaiseNotify_3637967(string[] args)
        {
            _baseObject.RaiseNotify(args);
        }
        public void RegisterNotifyIToolConnectorEvent(NotifyIToolConnectorEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            NotifyIToolConnectorEventGeneratedAdapter eventGeneratedAdapter = new NotifyIToolConnectorEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _NotifyIToolConnectorDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
            _baseObject.Notify += eventGeneratedAdapter.Handler;
        }
        public void UnregisterNotifyIToolConnectorEvent(NotifyIToolConnectorEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            NotifyIToolConnectorEventGeneratedAdapter eventGeneratedAdapter;
            _NotifyIToolConnectorDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            if ((eventGeneratedAdapter == null))
            {
                return;
            }
            _baseObject.Notify -= eventGeneratedAdapter.Handler;
            _NotifyIToolConnectorDictionary.Remove(eventGeneratedRemoteObject);
        }
        public void RegisterPropertyChangedIToolConnectorEvent(PropertyChangedIToolConnectorEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIToolConnectorEventGeneratedAdapter eventGeneratedAdapter = new PropertyChangedIToolConnectorEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedIToolConnectorDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
            ((System.ComponentModel.INotifyPropertyChanged)(_baseObject)).PropertyChanged += eventGeneratedAdapter.Handler;
        }
        public void UnregisterPropertyChangedIToolConnectorEvent(PropertyChangedIToolConnectorEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIToolConnectorEventGeneratedAdapter eventGeneratedAdapter;
            _PropertyChangedIToolConnectorDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            if ((eventGeneratedAdapter == null))
            {
                return;
            }
            ((System.ComponentModel.INotifyPropertyChanged)(_baseObject)).PropertyChanged -= eventGeneratedAdapter.Handler;
            _PropertyChangedIToolConnectorDictionary.Remove(eventGeneratedRemoteObject);
        }
        public System.Guid InstanceId
        {
            get
            {
                return _baseObject.InstanceId;
            }
        }
        public System.Guid Id
        {
            get
            {
                return _baseObject.Id;
            }
        }
        public string Name
        {
            get
            {
                return _baseObject.Name;
            }
        }
        public string ToolTip
        {
            get
            {
                return _baseObject.ToolTip;
            }
        }
        public object ParameterSet
        {
            get
            {
                return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ParameterSet, _serviceLibrary);
            }
        }
        public Zallevia.ToolToTool.Contract.ConnectorRole Role
        {
            get
            {
                return _baseObject.Role;
            }
        }
        public System.Guid ConnectionType
        {
            get
            {
                return _baseObject.ConnectionType;
            }
        }
        public int MaxConnections
        {
            get
            {
                return _baseObject.MaxConnections;
            }
        }
        public Zallevia.ToolToTool.Contract.ConnectorActions Actions
        {
            get
            {
                return _baseObject.Actions;
            }
        }
        public bool Visible
        {
            get
            {
                return _baseObject.Visible;
            }
        }
        public bool Enabled
        {
            get
            {
                return _baseObject.Enabled;
            }
        }
        public string EnabledReason
        {
            get
            {
                return _baseObject.EnabledReason;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease currentLease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((currentLease == null))
            {
                return;
            }
            try
            {
                currentLease.Unregister(this);
            }
            catch(System.Exception )
            {
            }
            System.Reflection.BindingFlags bindingFlags = (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            System.Reflection.MethodInfo cancelMethod = System.Linq.Enumerable.FirstOrDefault(currentLease.GetType().GetMethods(bindingFlags), info => (info.Name == "Cancel"));
            cancelMethod?.Invoke(currentLease, null);
        }
    }
    
    public class ConnectedIToolConnectionServiceEventGeneratedAdapter
    {
        private readonly ConnectedIToolConnectionServiceEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        public ConnectedIToolConnectionServiceEventGeneratedAdapter(ConnectedIToolConnectionServiceEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null))
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, Zallevia.ToolToTool.Contract.IToolConnection args)
        {
            _wrappedObject.Invoke(((IToolConnectionGeneratedRemoteObject)(IToolConnectionObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary))));
        }
    }
    
    public class DisconnectedIToolConnectionServiceEventGeneratedAdapter
    {
        private readonly DisconnectedIToolConnectionServiceEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        public DisconnectedIToolConnectionServiceEventGeneratedAdapter(DisconnectedIToolConnectionServiceEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null))
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, Zallevia.ToolToTool.Contract.IToolConnection args)
        {
            _wrappedObject.Invoke(((IToolConnectionGeneratedRemoteObject)(IToolConnectionObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary))));
        }
    }
}
