using System.CodeDom.Compiler;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.CoDeSys.Contract.Command
{
    [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
    public class PropertyChangedICdsCommandEventGeneratedAdapter
    {
        private readonly PropertyChangedICdsCommandEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public PropertyChangedICdsCommandEventGeneratedAdapter(PropertyChangedICdsCommandEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }
        public void Handler(object sender, PropertyChangedEventArgs args)
        {
            _wrappedObject.Invoke(new SerializeablePropertyChangedEventArgs(args));
        }
    }

    [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
    public class ICdsCommandGeneratedAdapter : Zallevia.CoDeSys.Contract.Command.ICdsCommand, global::System.ComponentModel.INotifyPropertyChanged, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsCommandGeneratedRemoteObject _remoteObject;
        private readonly Dictionary<PropertyChangedEventHandler, PropertyChangedICdsCommandEventGeneratedRemoteObject> _PropertyChangedICdsCommandDictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedICdsCommandEventGeneratedRemoteObject>();

        public ICdsCommandGeneratedAdapter(ICdsCommandGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
        }

        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public bool IsVisible(bool contextMenu)
        {
            return _remoteObject.IsVisible_468289707(contextMenu);
        }
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public T GetSmallIcon<T>()
        {
            if (typeof(T) == typeof(global::System.Windows.FrameworkElement))
            {
            	// We use a global cache to get an already used adapter for the remote object, because it may already be cached by the remote object
            	// (which is the opposite adapter for the same communication partner usually).
                return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetSmallIcon_1572116619<T>(), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetSmallIcon_1572116619<T>());
            }
        }
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedICdsCommandDictionary.ContainsKey(value))
                    return;
                var remoteObject = new PropertyChangedICdsCommandEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedICdsCommandDictionary.Add(value, remoteObject);
                // ReSharper disable once AccessToDisposedClosure
                Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedICdsCommandEvent(remoteObject));
            }
            remove
            {
                _PropertyChangedICdsCommandDictionary.TryGetValue(value, out PropertyChangedICdsCommandEventGeneratedRemoteObject remoteObject);
                if (remoteObject != null)
                {
                    // ReSharper disable once AccessToDisposedClosure
                    Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedICdsCommandEvent(remoteObject));
                    _PropertyChangedICdsCommandDictionary.Remove(value);
                    remoteObject.Dispose();
                }
            }
        }
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public string Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public string ToolTipText
        {
            get
            {
                return _remoteObject.ToolTipText;
            }
        }
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public string Description
        {
            get
            {
                return _remoteObject.Description;
            }
        }
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public string[] BatchCommands
        {
            get
            {
                return _remoteObject.BatchCommands;
            }
        }
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public T GetLargeIcon<T>()
        {
            if (typeof(T) == typeof(global::System.Windows.FrameworkElement))
            {
            	// We use a global cache to get an already used adapter for the remote object, because it may already be cached by the remote object
            	// (which is the opposite adapter for the same communication partner usually).
                return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetLargeIcon_190921793<T>(), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetLargeIcon_190921793<T>());
            }
        }
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public Zallevia.CoDeSys.Contract.ResultVoid Execute(string[] args)
        {
            return _remoteObject.Execute_1826802018(args);
        }
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public bool Enabled
        {
            get
            {
                return _remoteObject.Enabled;
            }
        }
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public bool Visible
        {
            get
            {
                return _remoteObject.Visible;
            }
        }
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public System.Guid Category
        {
            get
            {
                return _remoteObject.Category;
            }
        }
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
                // Don't let this fail
            }

            _remoteObject = null;
        }

        [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
        ~ICdsCommandGeneratedAdapter()
        {
            Destroy();
        }
    }
}
