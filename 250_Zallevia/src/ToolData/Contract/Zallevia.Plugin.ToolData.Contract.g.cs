using System;
using System.Collections.Generic;
using System.Windows;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using System.AddIn.Hosting;
using System.Threading.Tasks;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.ToolData.Contract
{
    public class IToolDataService2GeneratedAdapter : Zallevia.ToolData.Contract.IToolDataService2, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        public IToolDataService2GeneratedAdapter(Zallevia.ToolData.Contract.IToolDataService2GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary )
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        public Task SaveAsync(Zallevia.ToolData.Contract.ITransaction transaction, Zallevia.ToolData.Contract.SaveContext saveContext )
        {
            try
            {
                RemoteCompletionSource<Boolean> completionSource =  null;
                completionSource = new GeneratedTypesCompletionSource<Boolean>(_serviceLibrary);
                _remoteObject.SaveAsync((null == transaction) ? null : Zallevia.ToolData.Contract.ITransactionObjectCreator0.CreateGeneratedRemoteObject(transaction, _serviceLibrary), (saveContext), completionSource);
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException(ex); 
            }
        }

        public void SetProjectName( string projectName )
        {
            _remoteObject.SetProjectName_287573087((projectName));
            return;

        }

        public Task SaveAsync(Zallevia.ToolData.Contract.ITransaction transaction )
        {
            try
            {
                RemoteCompletionSource<Boolean> completionSource =  null;
                completionSource = new GeneratedTypesCompletionSource<Boolean>(_serviceLibrary);
                _remoteObject.SaveAsync((null == transaction) ? null : Zallevia.ToolData.Contract.ITransactionObjectCreator0.CreateGeneratedRemoteObject(transaction, _serviceLibrary), completionSource);
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException(ex); 
            }
        }

        /// <summary>
        /// Loads values from a previously saved state.
        /// </summary>
        public Task LoadAsync( System.Collections.Generic.IEnumerable<Zallevia.ToolData.Contract.IDataSet> savedDataSets )
        {
            try
            {
                RemoteCompletionSource<Boolean> completionSource =  null;
                completionSource = new GeneratedTypesCompletionSource<Boolean>(_serviceLibrary);
                _remoteObject.LoadAsync(CollectionAdapters.ToIListContract<Zallevia.ToolData.Contract.IDataSet, object>((System.Collections.Generic.IList<Zallevia.ToolData.Contract.IDataSet>)savedDataSets.ToList(), realValue => (object)_serviceLibrary.CreateRemoteObject<Zallevia.ToolData.Contract.IDataSet>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.ToolData.Contract.IDataSet>(generatedRemoteObject)),  completionSource);
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException(ex); 
            }
        }

        /// <summary>
        /// Returns a deep clone of the tools that are managed by this model.
        /// This data is meant for copying only. Do not use it for editing or for anything else.
        /// </summary>
        public Task<System.Collections.Generic.IEnumerable<Zallevia.ToolData.Contract.IDataSet>> CopyToAsync(  )
        {
            try
            {
                RemoteCompletionSource<System.Collections.Generic.IEnumerable<Zallevia.ToolData.Contract.IDataSet>> completionSource =  null;
                completionSource = new GeneratedListTypesCompletionSource<System.Collections.Generic.IEnumerable<Zallevia.ToolData.Contract.IDataSet>>(_serviceLibrary);
                _remoteObject.CopyToAsync( completionSource);
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<System.Collections.Generic.IEnumerable<Zallevia.ToolData.Contract.IDataSet>>(ex); 
            }
        }

        /// <summary>
        /// Takes a list of tools that were copied with the GetCopyData method
        /// and adds them to the model.
        /// All names of the tools must be unique in total. If a tool is pasted 
        /// with a duplicate name, an error will be thrown. You have to
        /// take care of generating unique tool names beforehand.
        /// </summary>
        public Task PasteFromAsync( System.Collections.Generic.IEnumerable<Zallevia.ToolData.Contract.IDataSet> copiedDataSets )
        {
            try
            {
                RemoteCompletionSource<Boolean> completionSource =  null;
                completionSource = new GeneratedTypesCompletionSource<Boolean>(_serviceLibrary);
                _remoteObject.PasteFromAsync(CollectionAdapters.ToIListContract<Zallevia.ToolData.Contract.IDataSet, object>((System.Collections.Generic.IList<Zallevia.ToolData.Contract.IDataSet>)copiedDataSets.ToList(), realValue => (object)_serviceLibrary.CreateRemoteObject<Zallevia.ToolData.Contract.IDataSet>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.ToolData.Contract.IDataSet>(generatedRemoteObject)),  completionSource);
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException(ex); 
            }
        }

        public Task ResetAsync(  )
        {
            try
            {
                RemoteCompletionSource<Boolean> completionSource =  null;
                completionSource = new GeneratedTypesCompletionSource<Boolean>(_serviceLibrary);
                _remoteObject.ResetAsync( completionSource);
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException(ex); 
            }
        }

        public void Dispose( )
        {
            _remoteObject.Dispose_56182074();
            return;

        }

        private Zallevia.ToolData.Contract.IToolDataService2GeneratedRemoteObject _remoteObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        /// <summary>
        /// Indicates if first save is required.
        /// </summary>
        public event System.EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs> IsSaveRequiredChanged
        {
            add{
                if (_IsSaveRequiredChangedIToolDataService2Dictionary.ContainsKey(value))
                {
                    return;
                }
                var eventGeneratedRemoteObject = new IsSaveRequiredChangedIToolDataService2EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _IsSaveRequiredChangedIToolDataService2Dictionary.Add(value, eventGeneratedRemoteObject);
                Env.SafeInvoke(() => _remoteObject.RegisterIsSaveRequiredChangedIToolDataService2Event(eventGeneratedRemoteObject));
            }
            remove{
                IsSaveRequiredChangedIToolDataService2EventGeneratedRemoteObject eventGeneratedRemoteObject;
                _IsSaveRequiredChangedIToolDataService2Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (null == eventGeneratedRemoteObject) { return; }
        
                Env.SafeInvoke(() => _remoteObject.UnregisterIsSaveRequiredChangedIToolDataService2Event(eventGeneratedRemoteObject));
                _IsSaveRequiredChangedIToolDataService2Dictionary.Remove(value);
                (eventGeneratedRemoteObject as IDisposable)?.Dispose();
            }
        }
        private Dictionary<System.EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs>, Zallevia.ToolData.Contract.IsSaveRequiredChangedIToolDataService2EventGeneratedRemoteObject> _IsSaveRequiredChangedIToolDataService2Dictionary =  new Dictionary<System.EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs>
                                                                                                                                                                                                                             , Zallevia.ToolData.Contract.IsSaveRequiredChangedIToolDataService2EventGeneratedRemoteObject>();
        /// <summary>
        /// Tells if there are any changes that have to be saved. Returns true if there are changes, otherwise false.
        /// Outgoing event can be used as an alternative way to get this information, if the interested party is alive.
        /// </summary>
        public System.Boolean IsSaveRequired
        {
            get{
            return _remoteObject.IsSaveRequired;
            }
         }

        #region IGeneratedTypesBase implementation
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            // _handle is Nullable, if we change that, then please adapt setting of _remoteObject to null...
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }
        #endregion

        ~IToolDataService2GeneratedAdapter()
        {
            Destroy();
        }
    }

    public class IsSaveRequiredChangedIToolDataService2EventGeneratedRemoteObject : ContractBase, IDisposable
    {
        public IsSaveRequiredChangedIToolDataService2EventGeneratedRemoteObject(IToolDataService2GeneratedAdapter wrappedObject, EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        private IToolDataService2GeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs> _eventHandler;

        public void Invoke( SaveRequiredEventArgsGeneratedRemoteObject  eventArgsRemoteObject)
        {
            var eventArgs =  (Zallevia.ToolData.Contract.SaveRequiredEventArgs)SaveRequiredEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
            _eventHandler?.Invoke(_wrappedObject, eventArgs);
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
                var lifetimeService = (System.Runtime.Remoting.Lifetime.ILease) GetLifetimeService();
                if (lifetimeService == null) { return; }

                try
                {
                    lifetimeService.Unregister(this);
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>
    /// RemoteObject for interface IToolDataService2
    /// </summary>
    public class IToolDataService2GeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private IToolDataService2 _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
            private readonly Dictionary<Zallevia.ToolData.Contract.IsSaveRequiredChangedIToolDataService2EventGeneratedRemoteObject, Zallevia.ToolData.Contract.IsSaveRequiredChangedIToolDataService2EventGeneratedAdapter> _IsSaveRequiredChangedIToolDataService2Dictionary = new Dictionary<Zallevia.ToolData.Contract.IsSaveRequiredChangedIToolDataService2EventGeneratedRemoteObject, Zallevia.ToolData.Contract.IsSaveRequiredChangedIToolDataService2EventGeneratedAdapter>();
        

        public IToolDataService2GeneratedRemoteObject(IToolDataService2 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void SaveAsync( System.Object transaction,  Zallevia.ToolData.Contract.SaveContext saveContext, RemoteCompletionSource<Boolean> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (_baseObject.SaveAsync((null == transaction) ? null : (Zallevia.ToolData.Contract.ITransaction)Zallevia.ToolData.Contract.ITransactionObjectCreator0.CreateGeneratedAdapter(transaction, _serviceLibrary),  saveContext)), completionSource, _serviceLibrary);
        }

        public void SetProjectName_287573087( System.String projectName)
        {
            ((IToolDataService1)_baseObject).SetProjectName(projectName);
            return;

        }
        public void SaveAsync( System.Object transaction, RemoteCompletionSource<Boolean> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (_baseObject.SaveAsync((null == transaction) ? null : (Zallevia.ToolData.Contract.ITransaction)Zallevia.ToolData.Contract.ITransactionObjectCreator0.CreateGeneratedAdapter(transaction, _serviceLibrary)))  , completionSource, _serviceLibrary);
        }
        public void LoadAsync( System.AddIn.Contract.IListContract<object>  savedDataSets, RemoteCompletionSource<Boolean> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ( _baseObject.LoadAsync( CollectionAdapters.ToIList<object, Zallevia.ToolData.Contract.IDataSet>(savedDataSets, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.ToolData.Contract.IDataSet>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<Zallevia.ToolData.Contract.IDataSet>(adapter)))), completionSource, _serviceLibrary);
        }
        public void CopyToAsync( RemoteCompletionSource<System.Collections.Generic.IEnumerable<Zallevia.ToolData.Contract.IDataSet>> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<Zallevia.ToolData.Contract.IDataSet>(() => (_baseObject.CopyToAsync()), completionSource, _serviceLibrary);
        }
        public void PasteFromAsync( System.AddIn.Contract.IListContract<object>  copiedDataSets, RemoteCompletionSource<Boolean> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (_baseObject.PasteFromAsync( CollectionAdapters.ToIList<object, Zallevia.ToolData.Contract.IDataSet>(copiedDataSets, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.ToolData.Contract.IDataSet>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<Zallevia.ToolData.Contract.IDataSet>(adapter)))), completionSource, _serviceLibrary);
        }
        public void ResetAsync( RemoteCompletionSource<Boolean> completionSource)
        {
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => (_baseObject.ResetAsync()), completionSource, _serviceLibrary);
        }
        public void Dispose_56182074( )
        {
            _baseObject.Dispose();
            return;

        }
		public void RegisterIsSaveRequiredChangedIToolDataService2Event(Zallevia.ToolData.Contract.IsSaveRequiredChangedIToolDataService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var eventGeneratedAdapter = new IsSaveRequiredChangedIToolDataService2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _IsSaveRequiredChangedIToolDataService2Dictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
            _baseObject.IsSaveRequiredChanged += eventGeneratedAdapter.Handler;
        }

		public void UnregisterIsSaveRequiredChangedIToolDataService2Event(Zallevia.ToolData.Contract.IsSaveRequiredChangedIToolDataService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			Zallevia.ToolData.Contract.IsSaveRequiredChangedIToolDataService2EventGeneratedAdapter eventGeneratedAdapter;
			_IsSaveRequiredChangedIToolDataService2Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            if (null == eventGeneratedAdapter) { return; } 
			_baseObject.IsSaveRequiredChanged -= eventGeneratedAdapter.Handler;
			_IsSaveRequiredChangedIToolDataService2Dictionary.Remove(eventGeneratedRemoteObject);
		}
		/// <summary>
        /// Tells if there are any changes that have to be saved. Returns true if there are changes, otherwise false.
        /// Outgoing event can be used as an alternative way to get this information, if the interested party is alive.
        /// </summary>
        public System.Boolean IsSaveRequired
        {
            get{
            return _baseObject.IsSaveRequired;
            }
         }

        #region IGeneratedTypesBase implementation
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        #endregion

        #region Overridden LifeTime-Management of remoting
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke(); 

            var lifetimeService = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lifetimeService == null) { return; }

            try
            {
                lifetimeService.Unregister(this);
            }
            catch
            {
            }

            var cancelMethod = lifetimeService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lifetimeService, null);
        }
        #endregion
  }
    public class ITransactionGeneratedAdapter : Zallevia.ToolData.Contract.ITransaction, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        public ITransactionGeneratedAdapter(Zallevia.ToolData.Contract.ITransactionGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary )
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        public void AddDataSet( Zallevia.ToolData.Contract.IDataSet dataSet )
        {
            _remoteObject.AddDataSet_1711711992((null == dataSet) ? null : Zallevia.ToolData.Contract.IDataSetObjectCreator0.CreateGeneratedRemoteObject(dataSet, _serviceLibrary));
            return;

        }

        public void RemoveDataSet( Zallevia.ToolData.Contract.IDataSetIdentifier identifier )
        {
            _remoteObject.RemoveDataSet_1945985684((null == identifier) ? null : Zallevia.ToolData.Contract.IDataSetIdentifierObjectCreator0.CreateGeneratedRemoteObject(identifier, _serviceLibrary));
            return;

        }

        public void Dispose( )
        {
            _remoteObject.Dispose_56182074();
            return;

        }

        private Zallevia.ToolData.Contract.ITransactionGeneratedRemoteObject _remoteObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        #region IGeneratedTypesBase implementation
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            // _handle is Nullable, if we change that, then please adapt setting of _remoteObject to null...
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }
        #endregion

        ~ITransactionGeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// RemoteObject for interface ITransaction
    /// </summary>
    public class ITransactionGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ITransaction _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        

        public ITransactionGeneratedRemoteObject(ITransaction baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void AddDataSet_1711711992( System.Object dataSet)
        {
            _baseObject.AddDataSet((null == dataSet) ? null : (Zallevia.ToolData.Contract.IDataSet)Zallevia.ToolData.Contract.IDataSetObjectCreator0.CreateGeneratedAdapter(dataSet, _serviceLibrary));
            return;

        }
        public void RemoveDataSet_1945985684( System.Object identifier)
        {
            _baseObject.RemoveDataSet((null == identifier) ? null : (Zallevia.ToolData.Contract.IDataSetIdentifier)Zallevia.ToolData.Contract.IDataSetIdentifierObjectCreator0.CreateGeneratedAdapter(identifier, _serviceLibrary));
            return;

        }
        public void Dispose_56182074( )
        {
            _baseObject.Dispose();
            return;

        }

  #region IGeneratedTypesBase implementation
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        #endregion

        #region Overridden LifeTime-Management of remoting
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke(); 

            var lifetimeService = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lifetimeService == null) { return; }

            try
            {
                lifetimeService.Unregister(this);
            }
            catch
            {
            }

            var cancelMethod = lifetimeService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lifetimeService, null);
        }
        #endregion
  }
    public class SaveRequiredEventArgsGeneratedAdapter : Zallevia.ToolData.Contract.SaveRequiredEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        public SaveRequiredEventArgsGeneratedAdapter(Zallevia.ToolData.Contract.SaveRequiredEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary )
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        private Zallevia.ToolData.Contract.SaveRequiredEventArgsGeneratedRemoteObject _remoteObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;
        /// <summary>
        /// Indicates if saving is required.
        /// </summary>
        public override System.Boolean IsSaveRequired
        {
            get{
            return _remoteObject.IsSaveRequired;
            }
         
            set
            {
                _remoteObject.IsSaveRequired = value;
            }
        }


        #region IGeneratedTypesBase implementation
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            // _handle is Nullable, if we change that, then please adapt setting of _remoteObject to null...
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }
        #endregion

        ~SaveRequiredEventArgsGeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// RemoteObject for interface SaveRequiredEventArgs
    /// </summary>
    public class SaveRequiredEventArgsGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private SaveRequiredEventArgs _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        

        public SaveRequiredEventArgsGeneratedRemoteObject(SaveRequiredEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        /// <summary>
        /// Indicates if saving is required.
        /// </summary>
        public System.Boolean IsSaveRequired
        {
            get{
            return _baseObject.IsSaveRequired;
            }
         
            set
            {
                _baseObject.IsSaveRequired = value;
            }
        }
        #region IGeneratedTypesBase implementation
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        #endregion

        #region Overridden LifeTime-Management of remoting
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke(); 

            var lifetimeService = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lifetimeService == null) { return; }

            try
            {
                lifetimeService.Unregister(this);
            }
            catch
            {
            }

            var cancelMethod = lifetimeService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lifetimeService, null);
        }
        #endregion
  }
    public class SpecificServiceTypeLibrary : Zallevia.Plugin.Contract.Services.ServiceTypeLibrary
    {
        public SpecificServiceTypeLibrary(Zallevia.Plugin.Contract.Services.IDispatcherService uiDispatcher, Zallevia.Plugin.Contract.Services.IPipeElementResolver pipeElementResolver, Zallevia.Plugin.Contract.Services.IGlobalViewCache globalViewChache)
        {
            DispatcherService = uiDispatcher;
            PipeElementResolver = pipeElementResolver;
            Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache = globalViewChache;
            RegisterType(typeof(Zallevia.ToolData.Contract.IDataSet), new Zallevia.Plugin.Contract.Services.PipeElementsMapper( typeof(Zallevia.ToolData.Contract.IDataSet)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IDataSetGeneratedRemoteObject)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IDataSetGeneratedAdapter)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IDataSetObjectCreator0)));
            RegisterType(typeof(Zallevia.ToolData.Contract.IDataSetIdentifier), new Zallevia.Plugin.Contract.Services.PipeElementsMapper( typeof(Zallevia.ToolData.Contract.IDataSetIdentifier)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IDataSetIdentifierGeneratedRemoteObject)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IDataSetIdentifierGeneratedAdapter)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IDataSetIdentifierObjectCreator0)));
            RegisterType(typeof(Zallevia.ToolData.Contract.IToolDataService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper( typeof(Zallevia.ToolData.Contract.IToolDataService)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IToolDataServiceGeneratedRemoteObject)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IToolDataServiceGeneratedAdapter)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IToolDataServiceObjectCreator0)));
            RegisterType(typeof(Zallevia.ToolData.Contract.IToolDataService1), new Zallevia.Plugin.Contract.Services.PipeElementsMapper( typeof(Zallevia.ToolData.Contract.IToolDataService1)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IToolDataService1GeneratedRemoteObject)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IToolDataService1GeneratedAdapter)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IToolDataService1ObjectCreator0)));
            RegisterType(typeof(Zallevia.ToolData.Contract.IToolDataService2), new Zallevia.Plugin.Contract.Services.PipeElementsMapper( typeof(Zallevia.ToolData.Contract.IToolDataService2)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IToolDataService2GeneratedRemoteObject)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IToolDataService2GeneratedAdapter)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.IToolDataService2ObjectCreator0)));
            RegisterType(typeof(Zallevia.ToolData.Contract.ITransaction), new Zallevia.Plugin.Contract.Services.PipeElementsMapper( typeof(Zallevia.ToolData.Contract.ITransaction)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.ITransactionGeneratedRemoteObject)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.ITransactionGeneratedAdapter)
                                                                                                                                , typeof(Zallevia.ToolData.Contract.ITransactionObjectCreator0)));
       }

        public override object CreateListAdapter<U>(object listContract )
        {
            return CollectionAdapters.ToIList<object, U>((IListContract<object>)listContract, CreateAdapterObject<U>, CreateRemoteObject<U>);
        }
    }

    public static  class IDataSetObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (null == originalObject) {
                return null; 
            }
            Zallevia.ToolData.Contract.IDataSet result = originalObject as Zallevia.ToolData.Contract.IDataSet;
            if (null != result)
            {
                var ret = new Zallevia.ToolData.Contract.IDataSetGeneratedRemoteObject(result, serviceTypeLibrary);
                return !ret.IsGeneratedPipeElementValid() ? null : ret;
            }
    
            return null; 
        }

        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (null == originalObject) 
            {
                return null; 
            }

            Zallevia.ToolData.Contract.IDataSetGeneratedRemoteObject resultRemoteObject = originalObject as Zallevia.ToolData.Contract.IDataSetGeneratedRemoteObject;
            if (null != resultRemoteObject)
            {
                var ret = new Zallevia.ToolData.Contract.IDataSetGeneratedAdapter(resultRemoteObject, serviceTypeLibrary);
                return !ret.IsGeneratedPipeElementValid() ? null : ret;

            }
    
            return null; 
        }

    }

    
    public static  class IDataSetIdentifierObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (null == originalObject) {
                return null; 
            }
            Zallevia.ToolData.Contract.IDataSet result = originalObject as Zallevia.ToolData.Contract.IDataSet;
            if (null != result)
            {
                var ret = new Zallevia.ToolData.Contract.IDataSetGeneratedRemoteObject(result, serviceTypeLibrary);
                return !ret.IsGeneratedPipeElementValid() ? null : ret;
            }
            Zallevia.ToolData.Contract.IDataSetIdentifier result0 = originalObject as Zallevia.ToolData.Contract.IDataSetIdentifier;
            if (null != result0)
            {
                var ret = new Zallevia.ToolData.Contract.IDataSetIdentifierGeneratedRemoteObject(result0, serviceTypeLibrary);
                return !ret.IsGeneratedPipeElementValid() ? null : ret;
            }
    
            return null; 
        }

        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (null == originalObject) 
            {
                return null; 
            }

            Zallevia.ToolData.Contract.IDataSetGeneratedRemoteObject resultRemoteObject = originalObject as Zallevia.ToolData.Contract.IDataSetGeneratedRemoteObject;
            if (null != resultRemoteObject)
            {
                var ret = new Zallevia.ToolData.Contract.IDataSetGeneratedAdapter(resultRemoteObject, serviceTypeLibrary);
                return !ret.IsGeneratedPipeElementValid() ? null : ret;

            }
            Zallevia.ToolData.Contract.IDataSetIdentifierGeneratedRemoteObject resultIDataSetIdentifierGeneratedRemoteObject = originalObject as Zallevia.ToolData.Contract.IDataSetIdentifierGeneratedRemoteObject;
            if (null != resultIDataSetIdentifierGeneratedRemoteObject)
            {
                var ret = new Zallevia.ToolData.Contract.IDataSetIdentifierGeneratedAdapter(resultIDataSetIdentifierGeneratedRemoteObject, serviceTypeLibrary);
                return !ret.IsGeneratedPipeElementValid() ? null : ret;

            }
    
            return null; 
        }

    }
}
