namespace Zallevia.Tool.Contract
{
    using System;
    using System.Collections.Generic;
    using System.AddIn.Pipeline;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Remoting.Lifetime;
    using System.Threading.Tasks;
    
    
    /// <summary>
    /// Generated remote object implementation for type IToolActivationService . 
    /// </summary>
    public class IToolActivationServiceGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        /// <summary>
        /// Constructs a new IToolActivationServiceGeneratedRemoteObject object for IToolActivationService.
        /// </summary>
        public IToolActivationServiceGeneratedRemoteObject(IToolActivationService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// Calls ActivateAsync on IToolActivationService.
        /// </summary>
        public void ActivateAsync(Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<System.ValueTuple<string, string>> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            System.Threading.CancellationTokenSource cancellationTokenSource = new System.Threading.CancellationTokenSource();

            if (alreadyCancelled)
                cancellationTokenSource.Cancel();
            else
            {
                lock (_cancellationTokenSourceDictionary)
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }

            Task task = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.ActivateAsync(
                    (System.IProgress<System.ValueTuple<string, string>>)
                        ((progress == null)
                        ? null
                        : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedAdapter<System.ValueTuple<string, string>>(progress, _serviceLibrary))
                        , cancellationTokenSource.Token),
                completionSource,
                _serviceLibrary);

            // If the method was not cancelled we have to remove the dictionary entry after the task is completely done..
            if (!alreadyCancelled)
            {
                task.ContinueWith(t =>
                {
                    lock (_cancellationTokenSourceDictionary)
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                });
            }
        }

        /// <summary>
        /// Canels the Task on the host side.
        /// </summary>
        public void Cancel(System.Guid cancellationGuid)
        {
            System.Threading.CancellationTokenSource cts = null;
            lock (_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cts);
            }
            cts?.Cancel();
        }

        
        /// <summary>
        /// Returns true, if the pipe element and all its dependencies are still valid.
        /// </summary>    
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        
        /// <summary>
        /// Callback for the case, when the contract is revoked by the AddIn Pipeline Framework.
        /// Unregisters this object from its lifetime lease and cancels the lease.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            ILease lease = (ILease)GetLifetimeService();
            if (lease == null) return;
            try
            {
                lease.Unregister(this);
            }
            catch { }
            
            MethodInfo cancelleaseMethodInfo = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");

            cancelleaseMethodInfo?.Invoke(lease, null);
        }

        private IToolActivationService _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        private readonly Dictionary<Guid, global::System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, global::System.Threading.CancellationTokenSource>();
    }
    
    
    /// <summary>
    /// Generated adapter implementation for type ToolStateEventArgs . 
    /// </summary>
    public class ToolStateEventArgsGeneratedAdapter : ToolStateEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        /// <summary>
        /// Constructs a new ToolStateEventArgsGeneratedAdapter object to wrap the obtained ToolStateEventArgsGeneratedRemoteObject object.
        /// </summary>
        public ToolStateEventArgsGeneratedAdapter(ToolStateEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }

        
        /// <summary>
        /// Getter and Setter implementation for  Zallevia.Tool.Contract.ToolState ToolStateEventArgs.State
        /// </summary>
        public override Zallevia.Tool.Contract.ToolState State
        {
            get
            {
                return _remoteObject.State;
            }
            set
            {
                _remoteObject.State = value;
            }
        }

        /// <summary>
        /// Returns true, if the referenced remote object and thus the pipe element is still valid.
        /// </summary>    
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Destroy all references from the RemoteObject.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception) { }
            _remoteObject = null;
        }
        ~ToolStateEventArgsGeneratedAdapter()
        {
            Destroy();
        }
        private ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ToolStateEventArgsGeneratedRemoteObject _remoteObject;
    }
    
    
    /// <summary>
    /// Generated remote object implementation for type ToolStateEventArgs . 
    /// </summary>
    public class ToolStateEventArgsGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        /// <summary>
        /// Constructs a new ToolStateEventArgsGeneratedRemoteObject object for ToolStateEventArgs.
        /// </summary>
        public ToolStateEventArgsGeneratedRemoteObject(ToolStateEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        
        /// <summary>
        /// Getter and Setter implementation for  Zallevia.Tool.Contract.ToolState ToolStateEventArgs.State
        /// </summary>
        public Zallevia.Tool.Contract.ToolState State
        {
            get
            {
                return _baseObject.State;
            }
            set
            {
                _baseObject.State = value;
            }
        }

        /// <summary>
        /// Returns true, if the pipe element and all its dependencies are still valid.
        /// </summary>    
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        
        /// <summary>
        /// Callback for the case, when the contract is revoked by the AddIn Pipeline Framework.
        /// Unregisters this object from its lifetime lease and cancels the lease.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            ILease lease = (ILease)GetLifetimeService();
            if (lease == null) return;
            try
            {
                lease.Unregister(this);
            }
            catch { }
            
            MethodInfo cancelleaseMethodInfo = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");

            cancelleaseMethodInfo?.Invoke(lease, null);
        }

        private ToolStateEventArgs _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
    }
    
    
    /// <summary>
    /// Generated Adapter implementation for type ServiceTypeLibrary.
    /// </summary>
    public class SpecificServiceTypeLibrary : Zallevia.Plugin.Contract.Services.ServiceTypeLibrary
    {
        /// <summary>
        /// Constructs a new SpecificServiceTypeLibrary object for type SpecificServiceTypeLibrary.
        /// </summary>
        public SpecificServiceTypeLibrary(Zallevia.Plugin.Contract.Services.IDispatcherService uiDispatcher,  Zallevia.Plugin.Contract.Services.IPipeElementResolver pipeElementResolver, Zallevia.Plugin.Contract.Services.IGlobalViewCache globalViewChache)
        {
            DispatcherService = uiDispatcher;
            PipeElementResolver = pipeElementResolver;
            Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache = globalViewChache;
            
            RegisterType(typeof(IDeviceToolFactory), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(IDeviceToolFactory), typeof(IDeviceToolFactoryGeneratedRemoteObject), typeof(IDeviceToolFactoryGeneratedAdapter), typeof(IDeviceToolFactoryObjectCreator0)));
            RegisterType(typeof(IHost), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(IHost), typeof(IHostGeneratedRemoteObject), typeof(IHostGeneratedAdapter), typeof(IHostObjectCreator0)));
            RegisterType(typeof(IHostInfoService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(IHostInfoService), typeof(IHostInfoServiceGeneratedRemoteObject), typeof(IHostInfoServiceGeneratedAdapter), typeof(IHostInfoServiceObjectCreator0)));
            RegisterType(typeof(ILogger), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(ILogger), typeof(ILoggerGeneratedRemoteObject), typeof(ILoggerGeneratedAdapter), typeof(ILoggerObjectCreator0)));
            RegisterType(typeof(IServiceToken<>), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(IServiceToken<>), typeof(IServiceTokenGeneratedRemoteObject<>), typeof(IServiceTokenGeneratedAdapter<>), typeof(IServiceTokenObjectCreator1)));
            RegisterType(typeof(ITool), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(ITool), typeof(IToolGeneratedRemoteObject), typeof(IToolGeneratedAdapter), typeof(IToolObjectCreator0)));
            RegisterType(typeof(IToolActivationService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(IToolActivationService), typeof(IToolActivationServiceGeneratedRemoteObject), typeof(IToolActivationServiceGeneratedAdapter), typeof(IToolActivationServiceObjectCreator0)));
            RegisterType(typeof(ToolStateEventArgs), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(ToolStateEventArgs), typeof(ToolStateEventArgsGeneratedRemoteObject), typeof(ToolStateEventArgsGeneratedAdapter), typeof(ToolStateEventArgsObjectCreator0)));
        }
        
        /// <summary>
        /// Specilized implementation of the CreateListAdapter methode, which is part of the service libary.
        /// This code ensures that if an object other than an IListContract is passed that it properly handled.
        /// For example Lists with read only protection are enclosed into a own contract and therefore have to be fixed.
        /// </summary>
        public override object CreateListAdapter<U>(object listContract)
        {
            return CollectionAdapters.ToIList(
                (System.AddIn.Contract.IListContract<object>)listContract,
                CreateAdapterObject<U>,
                CreateRemoteObject<U>);
        }
    }
    
    
    /// <summary>
    /// ObjectCreater for IDeviceToolFactory0
    /// </summary>
    public static class IDeviceToolFactoryObjectCreator0
    {
        /// <summary>
        /// Converts an original IDeviceToolFactory object to a new instance of the IDeviceToolFactoryGeneratedRemoteObject class.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            IDeviceToolFactory specificObject = originalObject as IDeviceToolFactory;
            if (specificObject != null)
            {
                IDeviceToolFactoryGeneratedRemoteObject adapter = new IDeviceToolFactoryGeneratedRemoteObject(specificObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                    return null;
                return adapter;
            }
            return null;
        }
        
        /// <summary>
        /// Converts an IDeviceToolFactoryGeneratedRemoteObject object to a new instance of the IDeviceToolFactoryGeneratedAdapter class.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            IDeviceToolFactoryGeneratedRemoteObject adapter = originalObject as IDeviceToolFactoryGeneratedRemoteObject;
            if (adapter != null)
            {
                IDeviceToolFactoryGeneratedAdapter specificObject = new IDeviceToolFactoryGeneratedAdapter(adapter, serviceTypeLibrary);
                if (!specificObject.IsGeneratedPipeElementValid())
                    return null;
                return specificObject;
            }
            return null;
        }
    }
    
    
    /// <summary>
    /// ObjectCreater for IHost0
    /// </summary>
    public static class IHostObjectCreator0
    {
        /// <summary>
        /// Converts an original IHost object to a new instance of the IHostGeneratedRemoteObject class.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            IHost specificObject = originalObject as IHost;
            if (specificObject != null)
            {
                IHostGeneratedRemoteObject adapter = new IHostGeneratedRemoteObject(specificObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                    return null;
                return adapter;
            }
            return null;
        }
        
        /// <summary>
        /// Converts an IHostGeneratedRemoteObject object to a new instance of the IHostGeneratedAdapter class.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            IHostGeneratedRemoteObject adapter = originalObject as IHostGeneratedRemoteObject;
            if (adapter != null)
            {
                IHostGeneratedAdapter specificObject = new IHostGeneratedAdapter(adapter, serviceTypeLibrary);
                if (!specificObject.IsGeneratedPipeElementValid())
                    return null;
                return specificObject;
            }
            return null;
        }
    }
    
    
    /// <summary>
    /// ObjectCreater for IHostInfoService0
    /// </summary>
    public static class IHostInfoServiceObjectCreator0
    {
        /// <summary>
        /// Converts an original IHostInfoService object to a new instance of the IHostInfoServiceGeneratedRemoteObject class.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            IHostInfoService specificObject = originalObject as IHostInfoService;
            if (specificObject != null)
            {
                IHostInfoServiceGeneratedRemoteObject adapter = new IHostInfoServiceGeneratedRemoteObject(specificObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                    return null;
                return adapter;
            }
            return null;
        }
        
        /// <summary>
        /// Converts an IHostInfoServiceGeneratedRemoteObject object to a new instance of the IHostInfoServiceGeneratedAdapter class.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            IHostInfoServiceGeneratedRemoteObject adapter = originalObject as IHostInfoServiceGeneratedRemoteObject;
            if (adapter != null)
            {
                IHostInfoServiceGeneratedAdapter specificObject = new IHostInfoServiceGeneratedAdapter(adapter, serviceTypeLibrary);
                if (!specificObject.IsGeneratedPipeElementValid())
                    return null;
                return specificObject;
            }
            return null;
        }
    }
    
    
    /// <summary>
    /// ObjectCreater for ILogger0
    /// </summary>
    public static class ILoggerObjectCreator0
    {
        /// <summary>
        /// Converts an original ILogger object to a new instance of the ILoggerGeneratedRemoteObject class.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            ILogger specificObject = originalObject as ILogger;
            if (specificObject != null)
            {
                ILoggerGeneratedRemoteObject adapter = new ILoggerGeneratedRemoteObject(specificObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                    return null;
                return adapter;
            }
            return null;
        }
        
        /// <summary>
        /// Converts an ILoggerGeneratedRemoteObject object to a new instance of the ILoggerGeneratedAdapter class.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            ILoggerGeneratedRemoteObject adapter = originalObject as ILoggerGeneratedRemoteObject;
            if (adapter != null)
            {
                ILoggerGeneratedAdapter specificObject = new ILoggerGeneratedAdapter(adapter, serviceTypeLibrary);
                if (!specificObject.IsGeneratedPipeElementValid())
                    return null;
                return specificObject;
            }
            return null;
        }
    }
    
    
    /// <summary>
    /// ObjectCreater for IServiceToken1
    /// </summary>
    public static class IServiceTokenObjectCreator1
    {
        /// <summary>
        /// Converts an original IServiceToken<TService> object to a new instance of the IServiceTokenGeneratedRemoteObject<TService> class.
        /// </summary>
        public static object CreateGeneratedRemoteObject<TService>(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            IServiceToken<TService> specificObject = originalObject as IServiceToken<TService>;
            if (specificObject != null)
            {
                IServiceTokenGeneratedRemoteObject<TService> adapter = new IServiceTokenGeneratedRemoteObject<TService>(specificObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                    return null;
                return adapter;
            }
            return null;
        }
        
        /// <summary>
        /// Converts an IServiceTokenGeneratedRemoteObject<TService> object to a new instance of the IServiceTokenGeneratedAdapter<TService> class.
        /// </summary>
        public static object CreateGeneratedAdapter<TService>(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            IServiceTokenGeneratedRemoteObject<TService> adapter = originalObject as IServiceTokenGeneratedRemoteObject<TService>;
            if (adapter != null)
            {
                IServiceTokenGeneratedAdapter<TService> specificObject = new IServiceTokenGeneratedAdapter<TService>(adapter, serviceTypeLibrary);
                if (!specificObject.IsGeneratedPipeElementValid())
                    return null;
                return specificObject;
            }
            return null;
        }
    }
    
    
    /// <summary>
    /// ObjectCreater for ITool0
    /// </summary>
    public static class IToolObjectCreator0
    {
        /// <summary>
        /// Converts an original ITool object to a new instance of the IToolGeneratedRemoteObject class.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            ITool specificObject = originalObject as ITool;
            if (specificObject != null)
            {
                IToolGeneratedRemoteObject adapter = new IToolGeneratedRemoteObject(specificObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                    return null;
                return adapter;
            }
            return null;
        }
        
        /// <summary>
        /// Converts an IToolGeneratedRemoteObject object to a new instance of the IToolGeneratedAdapter class.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            IToolGeneratedRemoteObject adapter = originalObject as IToolGeneratedRemoteObject;
            if (adapter != null)
            {
                IToolGeneratedAdapter specificObject = new IToolGeneratedAdapter(adapter, serviceTypeLibrary);
                if (!specificObject.IsGeneratedPipeElementValid())
                    return null;
                return specificObject;
            }
            return null;
        }
    }
    
    
    /// <summary>
    /// ObjectCreater for IToolActivationService0
    /// </summary>
    public static class IToolActivationServiceObjectCreator0
    {
        /// <summary>
        /// Converts an original IToolActivationService object to a new instance of the IToolActivationServiceGeneratedRemoteObject class.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            IToolActivationService specificObject = originalObject as IToolActivationService;
            if (specificObject != null)
            {
                IToolActivationServiceGeneratedRemoteObject adapter = new IToolActivationServiceGeneratedRemoteObject(specificObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                    return null;
                return adapter;
            }
            return null;
        }
        
        /// <summary>
        /// Converts an IToolActivationServiceGeneratedRemoteObject object to a new instance of the IToolActivationServiceGeneratedAdapter class.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            IToolActivationServiceGeneratedRemoteObject adapter = originalObject as IToolActivationServiceGeneratedRemoteObject;
            if (adapter != null)
            {
                IToolActivationServiceGeneratedAdapter specificObject = new IToolActivationServiceGeneratedAdapter(adapter, serviceTypeLibrary);
                if (!specificObject.IsGeneratedPipeElementValid())
                    return null;
                return specificObject;
            }
            return null;
        }
    }
    
    
    /// <summary>
    /// ObjectCreater for ToolStateEventArgs0
    /// </summary>
    public static class ToolStateEventArgsObjectCreator0
    {
        /// <summary>
        /// Converts an original ToolStateEventArgs object to a new instance of the ToolStateEventArgsGeneratedRemoteObject class.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            ToolStateEventArgs specificObject = originalObject as ToolStateEventArgs;
            if (specificObject != null)
            {
                ToolStateEventArgsGeneratedRemoteObject adapter = new ToolStateEventArgsGeneratedRemoteObject(specificObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                    return null;
                return adapter;
            }
            return null;
        }
        
        /// <summary>
        /// Converts an ToolStateEventArgsGeneratedRemoteObject object to a new instance of the ToolStateEventArgsGeneratedAdapter class.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            ToolStateEventArgsGeneratedRemoteObject adapter = originalObject as ToolStateEventArgsGeneratedRemoteObject;
            if (adapter != null)
            {
                ToolStateEventArgsGeneratedAdapter specificObject = new ToolStateEventArgsGeneratedAdapter(adapter, serviceTypeLibrary);
                if (!specificObject.IsGeneratedPipeElementValid())
                    return null;
                return specificObject;
            }
            return null;
        }
    }
}
