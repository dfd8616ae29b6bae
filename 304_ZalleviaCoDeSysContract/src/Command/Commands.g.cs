using System;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using System.Reflection;

using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.Runtime.Remoting.Lifetime;
using System.AddIn.Contract.Automation;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract.Command
{
    public class ICdsListCommandGeneratedAdapter : Zallevia.CoDeSys.Contract.Command.ICdsListCommand, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.CoDeSys.Contract.Command.ICdsListCommandGeneratedRemoteObject _remoteObject;
        
        public ICdsListCommandGeneratedAdapter(Zallevia.CoDeSys.Contract.Command.ICdsListCommandGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary )
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        
        public string[] CreateBatchArguments( int index)
        {
            return _remoteObject.CreateBatchArguments_1596627163( index);
        }

        public string[] CreateBatchArguments( int index,  bool invokedByContextMenu)
        {
            return _remoteObject.CreateBatchArguments_882043905( index,  invokedByContextMenu);
        }

        public T[] GetSubCommandIcons<T>()
        {
            System.Collections.Generic.IList<T> result = System.AddIn.Pipeline.CollectionAdapters.ToIList(_remoteObject.GetSubCommandIcons_1119647246<T>(), (System.Converter<object, T>)(generatedRemoteObject => _serviceLibrary.CreateAdapterObject<T>(generatedRemoteObject)), (System.Converter<T, object>)(adapter => _serviceLibrary.CreateRemoteObject<T>(adapter)));
            T[] arrResult;
            if (result == null)
                arrResult = null;
            else
                arrResult = System.Linq.Enumerable.ToArray(result);
            return arrResult;
        }


        public string[] SubCommands 
        { 
            get 
            {
                return _remoteObject.SubCommands;
            }
        }

        public int DefaultIndex 
        { 
            get 
            {
                return _remoteObject.DefaultIndex;
            }
        }



        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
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

        ~ICdsListCommandGeneratedAdapter()
        {
            Destroy();
        }
    }



    public class ICdsListCommandGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.CoDeSys.Contract.Command.ICdsListCommand _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        public ICdsListCommandGeneratedRemoteObject(Zallevia.CoDeSys.Contract.Command.ICdsListCommand baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public string[] CreateBatchArguments_1596627163( int index)
        {
            return _baseObject.CreateBatchArguments( index);
        }

        public string[] CreateBatchArguments_882043905( int index,  bool invokedByContextMenu)
        {
            return _baseObject.CreateBatchArguments( index,  invokedByContextMenu);
        }

        public System.AddIn.Contract.IListContract<object> GetSubCommandIcons_1119647246<T>()
        {
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract((System.Collections.Generic.IList<T>) _baseObject.GetSubCommandIcons<T>(), (System.Converter<T, object>)(realValue => _serviceLibrary.CreateRemoteObject<T>(realValue)), (System.Converter<object, T>)(generatedRemoteObject => _serviceLibrary.CreateAdapterObject<T>(generatedRemoteObject)));
        }


        public string[] SubCommands 
        { 
            get 
            {
                return _baseObject.SubCommands;
            }
        }

        public int DefaultIndex 
        { 
            get 
            {
                return _baseObject.DefaultIndex;
            }
        }



        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            
            ILease lease = (ILease)this.GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch { } // Ignore exceptions
                
                // Check whether lease needs cancellation call.
                var cancelMethodInfo = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                    .FirstOrDefault(info => info.Name == "Cancel");
                if (cancelMethodInfo != null)
                {
                    cancelMethodInfo.Invoke(lease, null);
                }
            }
        }
    }

    public class PropertyChangedICdsStandardCommandEventGeneratedAdapter
    {
        private readonly Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;

        public PropertyChangedICdsStandardCommandEventGeneratedAdapter( Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            
            if (wrappedObject != null)
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(System.Object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            _wrappedObject.Invoke(new SerializeablePropertyChangedEventArgs(args));
        }
    }

    public class ICdsStandardCommandGeneratedAdapter : Zallevia.CoDeSys.Contract.Command.ICdsStandardCommand, Zallevia.CoDeSys.Contract.Command.ICdsCommand, System.ComponentModel.INotifyPropertyChanged, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.CoDeSys.Contract.Command.ICdsStandardCommandGeneratedRemoteObject _remoteObject;
        private System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedRemoteObject> _PropertyChangedICdsStandardCommandDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedRemoteObject>();

        public ICdsStandardCommandGeneratedAdapter(Zallevia.CoDeSys.Contract.Command.ICdsStandardCommandGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary )
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        
        public string[] CreateBatchArguments()
        {
            return _remoteObject.CreateBatchArguments_560747549();
        }

        public string[] CreateBatchArguments( bool invokedByContextMenu)
        {
            return _remoteObject.CreateBatchArguments_1146111449( invokedByContextMenu);
        }

        public bool IsVisible( bool contextMenu)
        {
            return _remoteObject.IsVisible_468289707( contextMenu);
        }

        public Zallevia.CoDeSys.Contract.ResultVoid Execute( string[] args)
        {
            return _remoteObject.Execute_1826802018( args);
        }

        public T GetLargeIcon<T>()
        {
            if (typeof(T) == typeof (System.Windows.FrameworkElement))
            {
                return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetLargeIcon_190921793<T>(), c => FrameworkElementAdapters.ContractToViewAdapter(c));
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetLargeIcon_190921793<T>());
            }
        }

        public T GetSmallIcon<T>()
        {
            if (typeof(T) == typeof (System.Windows.FrameworkElement))
            {
                return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetSmallIcon_1572116619<T>(), c => FrameworkElementAdapters.ContractToViewAdapter(c));
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetSmallIcon_1572116619<T>());
            }
        }

        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedICdsStandardCommandDictionary.ContainsKey(value))
                    return;
                var generatedHandler = new Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedICdsStandardCommandDictionary.Add(value, generatedHandler);
                Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedICdsStandardCommandEvent(generatedHandler));
            }
            remove
            {
                Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedRemoteObject generatedHandler;
                _PropertyChangedICdsStandardCommandDictionary.TryGetValue(value, out generatedHandler);
                if (generatedHandler == null)
                    return;
                Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedICdsStandardCommandEvent(generatedHandler));
                _PropertyChangedICdsStandardCommandDictionary.Remove(value);
                (generatedHandler as IDisposable)?.Dispose();
            }
        }
        
        
        
        public string Name 
        { 
            get 
            {
                return _remoteObject.Name;
            }
        }

        public string ToolTipText 
        { 
            get 
            {
                return _remoteObject.ToolTipText;
            }
        }

        public string Description 
        { 
            get 
            {
                return _remoteObject.Description;
            }
        }

        public string[] BatchCommands 
        { 
            get 
            {
                return _remoteObject.BatchCommands;
            }
        }

        public bool Enabled 
        { 
            get 
            {
                return _remoteObject.Enabled;
            }
        }

        public bool Visible 
        { 
            get 
            {
                return _remoteObject.Visible;
            }
        }

        public System.Guid Category 
        { 
            get 
            {
                return _remoteObject.Category;
            }
        }



        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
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

        ~ICdsStandardCommandGeneratedAdapter()
        {
            Destroy();
        }
    }

    public class PropertyChangedICdsStandardCommandEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private Zallevia.CoDeSys.Contract.Command.ICdsStandardCommandGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.ComponentModel.PropertyChangedEventHandler _eventHandler;

        public PropertyChangedICdsStandardCommandEventGeneratedRemoteObject(Zallevia.CoDeSys.Contract.Command.ICdsStandardCommandGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._eventHandler = eventHandler;
            this._serviceLibrary = serviceLibrary;
        }
        

        public void Invoke(PropertyChangedEventArgs args)
        {
            _eventHandler?.Invoke(_wrappedObject, args);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }



        protected virtual void Dispose(bool disposing)
        {
            if(!disposing)
                return;
            
            _eventHandler = null;
            _wrappedObject = null;

            ILease lease = (ILease)this.GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch { } // Ignore exceptions
            }
        }
    }


    public class ICdsStandardCommandGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.CoDeSys.Contract.Command.ICdsStandardCommand _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        private readonly System.Collections.Generic.Dictionary<Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedRemoteObject, Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedAdapter> _PropertyChangedICdsStandardCommandDictionary = new System.Collections.Generic.Dictionary<Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedRemoteObject, Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedAdapter>();

        public ICdsStandardCommandGeneratedRemoteObject(Zallevia.CoDeSys.Contract.Command.ICdsStandardCommand baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public string[] CreateBatchArguments_560747549()
        {
            return _baseObject.CreateBatchArguments();
        }

        public string[] CreateBatchArguments_1146111449( bool invokedByContextMenu)
        {
            return _baseObject.CreateBatchArguments( invokedByContextMenu);
        }

        public bool IsVisible_468289707( bool contextMenu)
        {
            return ((Zallevia.CoDeSys.Contract.Command.ICdsCommand)_baseObject).IsVisible( contextMenu);
        }

        public Zallevia.CoDeSys.Contract.ResultVoid Execute_1826802018( string[] args)
        {
            return ((Zallevia.CoDeSys.Contract.Command.ICdsCommand)_baseObject).Execute( args);
        }

        public object GetLargeIcon_190921793<T>()
        {
            if (typeof(T) == typeof(System.Windows.FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)((Zallevia.CoDeSys.Contract.Command.ICdsCommand)_baseObject).GetLargeIcon<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi<INativeHandleContract>(c.Dispatcher, (Func<INativeHandleContract>)(() => FrameworkElementAdapters.ViewToContractAdapter(c)))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject<T>(((Zallevia.CoDeSys.Contract.Command.ICdsCommand)_baseObject).GetLargeIcon<T>());
            }
        }

        public object GetSmallIcon_1572116619<T>()
        {
            if (typeof(T) == typeof(System.Windows.FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)((Zallevia.CoDeSys.Contract.Command.ICdsCommand)_baseObject).GetSmallIcon<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi<INativeHandleContract>(c.Dispatcher, (Func<INativeHandleContract>)(() => FrameworkElementAdapters.ViewToContractAdapter(c)))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject<T>(((Zallevia.CoDeSys.Contract.Command.ICdsCommand)_baseObject).GetSmallIcon<T>());
            }
        }

        
        public void RegisterPropertyChangedICdsStandardCommandEvent(Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var generatedHandler = new Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedICdsStandardCommandDictionary.Add(eventGeneratedRemoteObject, generatedHandler);
            ((System.ComponentModel.INotifyPropertyChanged)_baseObject).PropertyChanged += generatedHandler.Handler;
        }

        public void UnregisterPropertyChangedICdsStandardCommandEvent(Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsStandardCommandEventGeneratedAdapter localhandler;
            _PropertyChangedICdsStandardCommandDictionary.TryGetValue(eventGeneratedRemoteObject, out localhandler);
            if (localhandler == null)
                return;
            ((System.ComponentModel.INotifyPropertyChanged)_baseObject).PropertyChanged -= localhandler.Handler;
            _PropertyChangedICdsStandardCommandDictionary.Remove(eventGeneratedRemoteObject);
        }
        
        
        
        public string Name 
        { 
            get 
            {
                return ((Zallevia.CoDeSys.Contract.Command.ICdsCommand)_baseObject).Name;
            }
        }

        public string ToolTipText 
        { 
            get 
            {
                return ((Zallevia.CoDeSys.Contract.Command.ICdsCommand)_baseObject).ToolTipText;
            }
        }

        public string Description 
        { 
            get 
            {
                return ((Zallevia.CoDeSys.Contract.Command.ICdsCommand)_baseObject).Description;
            }
        }

        public string[] BatchCommands 
        { 
            get 
            {
                return ((Zallevia.CoDeSys.Contract.Command.ICdsCommand)_baseObject).BatchCommands;
            }
        }

        public bool Enabled 
        { 
            get 
            {
                return ((Zallevia.CoDeSys.Contract.Command.ICdsCommand)_baseObject).Enabled;
            }
        }

        public bool Visible 
        { 
            get 
            {
                return ((Zallevia.CoDeSys.Contract.Command.ICdsCommand)_baseObject).Visible;
            }
        }

        public System.Guid Category 
        { 
            get 
            {
                return ((Zallevia.CoDeSys.Contract.Command.ICdsCommand)_baseObject).Category;
            }
        }



        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            
            ILease lease = (ILease)this.GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch { } // Ignore exceptions
                
                // Check whether lease needs cancellation call.
                var cancelMethodInfo = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                    .FirstOrDefault(info => info.Name == "Cancel");
                if (cancelMethodInfo != null)
                {
                    cancelMethodInfo.Invoke(lease, null);
                }
            }
        }
    }

    public class PropertyChangedICdsTextCommandEventGeneratedAdapter
    {
        private readonly Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsTextCommandEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;

        public PropertyChangedICdsTextCommandEventGeneratedAdapter( Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsTextCommandEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            
            if (wrappedObject != null)
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Handler(System.Object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            _wrappedObject.Invoke(new SerializeablePropertyChangedEventArgs(args));
        }
    }

    public class ICdsTextCommandGeneratedAdapter : Zallevia.CoDeSys.Contract.Command.ICdsTextCommand, Zallevia.CoDeSys.Contract.Command.ICdsCommand, System.ComponentModel.INotifyPropertyChanged, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.CoDeSys.Contract.Command.ICdsTextCommandGeneratedRemoteObject _remoteObject;
        private System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsTextCommandEventGeneratedRemoteObject> _PropertyChangedICdsTextCommandDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsTextCommandEventGeneratedRemoteObject>();

        public ICdsTextCommandGeneratedAdapter(Zallevia.CoDeSys.Contract.Command.ICdsTextCommandGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary )
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        
        public string[] CreateBatchArguments( string text)
        {
            return _remoteObject.CreateBatchArguments_2000301689( text);
        }

        public string[] CreateBatchArguments( string text,  bool invokedByContextMenu)
        {
            return _remoteObject.CreateBatchArguments_213089045( text,  invokedByContextMenu);
        }

        public bool IsVisible( bool contextMenu)
        {
            return _remoteObject.IsVisible_468289707( contextMenu);
        }

        public Zallevia.CoDeSys.Contract.ResultVoid Execute( string[] args)
        {
            return _remoteObject.Execute_1826802018( args);
        }

        public T GetLargeIcon<T>()
        {
            if (typeof(T) == typeof (System.Windows.FrameworkElement))
            {
                return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetLargeIcon_190921793<T>(), c => FrameworkElementAdapters.ContractToViewAdapter(c));
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetLargeIcon_190921793<T>());
            }
        }

        public T GetSmallIcon<T>()
        {
            if (typeof(T) == typeof (System.Windows.FrameworkElement))
            {
                return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetSmallIcon_1572116619<T>(), c => FrameworkElementAdapters.ContractToViewAdapter(c));
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetSmallIcon_1572116619<T>());
            }
        }

        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedICdsTextCommandDictionary.ContainsKey(value))
                    return;
                var generatedHandler = new Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsTextCommandEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedICdsTextCommandDictionary.Add(value, generatedHandler);
                Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedICdsTextCommandEvent(generatedHandler));
            }
            remove
            {
                Zallevia.CoDeSys.Contract.Command.PropertyChangedICdsTextCommandEventGeneratedRemoteObject generatedHandler;
                _PropertyChangedICdsTextCommandDictionary.TryGetValue(value, out generatedHandler);
                if (generatedHandler == null)
                    return;
                Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedICdsTextCommandEvent(generatedHandler));
                _PropertyChangedICdsTextCommandDictionary.Remove(value);
                (generatedHandler as IDisposable)?.Dispose();
            }
        }
        
        
        
        public Zallevia.CoDeSys.Contract.Command.CdsDropDownListStyle DropDownListStyle 
        { 
            get 
            {
                return _remoteObject.DropDownListStyle;
            }
        }

        public string[] ListItems 
        { 
            get 
            {
                return _remoteObject.ListItems;
            }
        }

        public string CurrentText 
        { 
            get 
            {
                return _remoteObject.CurrentText;
            }
        }

        public string Name 
        { 
            get 
            {
                return _remoteObject.Name;
            }
        }

        public string ToolTipText 
        { 
            get 
            {
                return _remoteObject.ToolTipText;
            }
        }

        public string Description 
        { 
            get 
            {
                return _remoteObject.Description;
            }
        }

        public string[] BatchCommands 
        { 
            get 
            {
                return _remoteObject.BatchCommands;
            }
        }

        public bool Enabled 
        { 
            get 
            {
                return _remoteObject.Enabled;
            }
        }

        public bool Visible 
        { 
            get 
            {
                return _remoteObject.Visible;
            }
        }

        public System.Guid Category 
        { 
            get 
            {
                return _remoteObject.Category;
            }
        }



        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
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

        ~ICdsTextCommandGeneratedAdapter()
        {
            Destroy();
        }
    }

    public class PropertyChangedICdsTextCommandEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {
        private Zallevia.CoDeSys.Contract.Command.ICdsTextCommandGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.ComponentModel.PropertyChangedEventHandler _eventHandler;

        public PropertyChangedICdsTextCommandEventGeneratedRemoteObject(Zallevia.CoDeSys.Contract.Command.ICdsTextCommandGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._eventHandler = eventHandler;
            this._serviceLibrary = serviceLibrary;
        }
        

        public void Invoke(PropertyChangedEventArgs args)
        {
            _eventHandler?.Invoke(_wrappedObject, args);
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }



        protected virtual void Dispose(bool disposing)
        {
            if(!disposing)
                return;
            
            _eventHandler = null;
            _wrappedObject = null;

            ILease lease = (ILease)this.GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch { } // Ignore exceptions
            }
        }
    }
}
