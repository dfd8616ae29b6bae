namespace Zallevia.ComponentData.Contract
{
    using System;
    using System.ComponentModel;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    using System.AddIn.Contract.Automation;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System.Collections.Generic;
    using Zallevia.Plugin.Hosting;
    using System.Reflection;
	using System.Windows;

    public class PropertyChangedIParameterEventGeneratedAdapter<T> 
    {
        
        private readonly PropertyChangedIParameterEventGeneratedRemoteObject<T> _wrappedObject;
        
        private readonly ServiceTypeLibrary _serviceLibrary;
        
        private ContractHandle _handle;
        
        public PropertyChangedIParameterEventGeneratedAdapter(PropertyChangedIParameterEventGeneratedRemoteObject<T> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if ((wrappedObject != null))
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }
        
        public void Handler(object sender, PropertyChangedEventArgs args)
        {
            _wrappedObject.Invoke(new Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    }

    public class IParameterGeneratedAdapter<T> : IParameter<T>, IParameterBase, INotifyPropertyChanged, IExportData<ParameterData>, IImportData<ParameterData>, IGeneratedTypesBase
    {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IParameterGeneratedRemoteObject<T> _remoteObject;

        private Dictionary<PropertyChangedEventHandler, PropertyChangedIParameterEventGeneratedRemoteObject<T>> _PropertyChangedIParameterDictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedIParameterEventGeneratedRemoteObject<T>>();    
    
        public IParameterGeneratedAdapter(IParameterGeneratedRemoteObject<T> remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        
        public TValue GetValue<TValue>()
        {
            if((typeof(TValue) == typeof(System.Windows.FrameworkElement)))
            {
                return ((TValue)((object)(ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>(((System.AddIn.Contract.INativeHandleContract)(this._remoteObject.GetValue_2070861664<TValue>())), new System.Func<System.AddIn.Contract.INativeHandleContract, System.Windows.FrameworkElement>(System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter)))));
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<TValue>(this._remoteObject.GetValue_2070861664<TValue>());
            }
        }
        
        public void SetValue<TValue>(TValue value)
        {
            this._remoteObject.SetValue_231633210<TValue>(((object)(_serviceLibrary.CreateRemoteObject<TValue>(value))));
        }
        
        public Zallevia.ComponentData.Contract.ParameterData ExportData()
        {
            return this._remoteObject.ExportData_1400464342();
        }
        
        public void ImportData(Zallevia.ComponentData.Contract.ParameterData data)
        {
            this._remoteObject.ImportData_1863115231(data);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            
            add {
                if (_PropertyChangedIParameterDictionary.ContainsKey(value)) {
                    return;
                }
                PropertyChangedIParameterEventGeneratedRemoteObject<T> newValue = new PropertyChangedIParameterEventGeneratedRemoteObject<T>(this, value, _serviceLibrary);
                _PropertyChangedIParameterDictionary.Add(value, newValue);
                Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedIParameterEvent(newValue));
            }
            remove {
                PropertyChangedIParameterEventGeneratedRemoteObject<T> removeEvent;
                _PropertyChangedIParameterDictionary.TryGetValue(value, out removeEvent);
                if (removeEvent == null) {
                    return;
                }
                Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedIParameterEvent(removeEvent));
                _PropertyChangedIParameterDictionary.Remove(value);
                IDisposable disposable = removeEvent;
                if ((disposable != null)) {
                    disposable.Dispose();
                }
            }
        }
        
        public T Value
        {
            get
            {
                return _serviceLibrary.CreateAdapterObject<T>(this._remoteObject.Value);
            }
            set
            {
                this._remoteObject.Value = _serviceLibrary.CreateRemoteObject<T>(value);
            }
        }
        
        public Zallevia.ComponentData.Contract.IParameterSet ParentParameterSet
        {
            get
            {
                return ((Zallevia.ComponentData.Contract.IParameterSet)(IParameterSetObjectCreator0.CreateGeneratedAdapter(this._remoteObject.ParentParameterSet, this._serviceLibrary)));
            }
        }
        
        public string Name
        {
            get
            {
                return this._remoteObject.Name;
            }
        }
        
        public ParameterAttributes Attributes
        {
            get
            {
                return this._remoteObject.Attributes;
            }
            set
            {
                this._remoteObject.Attributes = value;
            }
        }
        
        public bool HasChildren
        {
            get
            {
                return this._remoteObject.HasChildren;
            }
        }
        
        public Zallevia.ComponentData.Contract.IParameterSet Children
        {
            get
            {
                return ((Zallevia.ComponentData.Contract.IParameterSet)(IParameterSetObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Children, this._serviceLibrary)));
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        
        public void Destroy()
        {
            try {
                this._handle.Dispose();
            }
            catch (Exception) {
            }
            this._remoteObject = null;
        }
        
        ~IParameterGeneratedAdapter()
        {
            this.Destroy();
        }
    }

    public class PropertyChangedIParameterEventGeneratedRemoteObject<T> : ContractBase, IDisposable
    {

        private IParameterGeneratedAdapter<T> _wrappedObject;

        private ServiceTypeLibrary _serviceLibrary;

        private PropertyChangedEventHandler _eventHandler;

        public PropertyChangedIParameterEventGeneratedRemoteObject(IParameterGeneratedAdapter<T> wrappedObject,
            PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(PropertyChangedEventArgs args)
        {
            var handler = _eventHandler;
            handler?.Invoke(_wrappedObject, args);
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
                if (lease != null)
                {
                    try
                    {
                        lease.Unregister(this);
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
        }
    }
}
