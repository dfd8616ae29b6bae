namespace Zallevia.ComponentData.Contract
{
    using System;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    using System.AddIn.Contract.Automation;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    
    
    public class IItemListBaseGeneratedAdapter<TContract, TData> : Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>, IExportData<System.Collections.Generic.List<TData>>, IGeneratedTypesBase
        where TContract : Zallevia.ComponentData.Contract.IItemBase
    {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IItemListBaseGeneratedRemoteObject<TContract, TData> _remoteObject;
        
        public IItemListBaseGeneratedAdapter(IItemListBaseGeneratedRemoteObject<TContract, TData> remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        
        public TContract GetItem(int index)
        {
            if((typeof(TContract) == typeof(System.Windows.FrameworkElement)))
            {
                return ((TContract)((object)(ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>(((System.AddIn.Contract.INativeHandleContract)(this._remoteObject.GetItem_1731058122(index))), new System.Func<System.AddIn.Contract.INativeHandleContract, System.Windows.FrameworkElement>(System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter)))));
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<TContract>(this._remoteObject.GetItem_1731058122(index));
            }
        }
        
        public TContract GetItemOrDefault(int index)
        {
            if((typeof(TContract) == typeof(System.Windows.FrameworkElement)))
            {
                return ((TContract)((object)(ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>(((System.AddIn.Contract.INativeHandleContract)(this._remoteObject.GetItemOrDefault_1726630158(index))), new System.Func<System.AddIn.Contract.INativeHandleContract, System.Windows.FrameworkElement>(System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter)))));
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<TContract>(this._remoteObject.GetItemOrDefault_1726630158(index));
            }
        }
        
        public TContract GetItem(System.Guid id)
        {
            if((typeof(TContract) == typeof(System.Windows.FrameworkElement)))
            {
                return ((TContract)((object)(ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>(((System.AddIn.Contract.INativeHandleContract)(this._remoteObject.GetItem_219958602(id))), new System.Func<System.AddIn.Contract.INativeHandleContract, System.Windows.FrameworkElement>(System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter)))));
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<TContract>(this._remoteObject.GetItem_219958602(id));
            }
        }
        
        public TContract GetItemOrDefault(System.Guid id)
        {
            if((typeof(TContract) == typeof(System.Windows.FrameworkElement)))
            {
                return ((TContract)((object)(ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>(((System.AddIn.Contract.INativeHandleContract)(this._remoteObject.GetItemOrDefault_2133156450(id))), new System.Func<System.AddIn.Contract.INativeHandleContract, System.Windows.FrameworkElement>(System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter)))));
            }
            else
            {
                return _serviceLibrary.CreateAdapterObject<TContract>(this._remoteObject.GetItemOrDefault_2133156450(id));
            }
        }
        
        public System.Collections.Generic.IEnumerable<TContract> GetItems(System.Guid[] ids)
        {
            return CollectionAdapters.ToIList<object, TContract>(this._remoteObject.GetItems_353342774(ids), ((generatedRemoteObject) => {
                           
                           return _serviceLibrary.CreateAdapterObject<TContract>(generatedRemoteObject);
                       }), ((adapter) => {
                           
                           return ((object)(_serviceLibrary.CreateRemoteObject<TContract>(adapter)));
                       }));
        }
        
        public bool ContainsItem(System.Guid id)
        {
            return this._remoteObject.ContainsItem_205071909(id);
        }
        
        public System.Collections.Generic.List<TData> ExportData()
        {
            return this._remoteObject.ExportData_834737185();
        }
        
        public Zallevia.ComponentData.Contract.IItemBase Parent
        {
            get
            {
                return ((Zallevia.ComponentData.Contract.IItemBase)(IItemBaseObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Parent, this._serviceLibrary)));
            }
        }
        
        public System.Collections.Generic.IEnumerable<TContract> Items
        {
            get
            {
                return CollectionAdapters.ToIList<object, TContract>(this._remoteObject.Items, ((generatedRemoteObject) => {
                               
                               return _serviceLibrary.CreateAdapterObject<TContract>(generatedRemoteObject);
                           }), ((adapter) => {
                               
                               return ((object)(_serviceLibrary.CreateRemoteObject<TContract>(adapter)));
                           }));
            }
        }
        
        public Zallevia.Common.Contract.IEventSource<IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>> Changing
        {
            get
            {
                return ((Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>>)(IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>>(this._remoteObject.Changing, this._serviceLibrary)));
            }
        }
        
        public Zallevia.Common.Contract.IEventSource<IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>> Changed
        {
            get
            {
                return ((Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>>)(IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>>(this._remoteObject.Changed, this._serviceLibrary)));
            }
        }
        
        public int Count
        {
            get
            {
                return this._remoteObject.Count;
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
        
        ~IItemListBaseGeneratedAdapter()
        {
            this.Destroy();
        }
    }
    
    public class IItemListBaseGeneratedRemoteObject<TContract, TData> : System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
        where TContract : Zallevia.ComponentData.Contract.IItemBase
    {
        
        private Zallevia.ComponentData.Contract.IItemListBase<TContract, TData> _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        
        public IItemListBaseGeneratedRemoteObject(Zallevia.ComponentData.Contract.IItemListBase<TContract, TData> baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public object GetItem_1731058122(int index)
        {
            if((typeof(TContract) == typeof(System.Windows.FrameworkElement)))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>(((System.Windows.FrameworkElement)((object)(this._baseObject.GetItem(index)))), ((c) => {
                           
                           return new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi<INativeHandleContract>(c.Dispatcher, (() => 
                                               System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
                       }));
            }
            else
            {
                return ((object)(this._serviceLibrary.CreateRemoteObject<TContract>(this._baseObject.GetItem(index))));
            }
        }
        
        public object GetItemOrDefault_1726630158(int index)
        {
            if((typeof(TContract) == typeof(System.Windows.FrameworkElement)))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>(((System.Windows.FrameworkElement)((object)(this._baseObject.GetItemOrDefault(index)))), ((c) => {
                           
                           return new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi<INativeHandleContract>(c.Dispatcher, (() => 
                                               System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
                       }));
            }
            else
            {
                return ((object)(this._serviceLibrary.CreateRemoteObject<TContract>(this._baseObject.GetItemOrDefault(index))));
            }
        }
        
        public object GetItem_219958602(System.Guid id)
        {
            if((typeof(TContract) == typeof(System.Windows.FrameworkElement)))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>(((System.Windows.FrameworkElement)((object)(this._baseObject.GetItem(id)))), ((c) => {
                           
                           return new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi<INativeHandleContract>(c.Dispatcher, (() => 
                                               System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
                       }));
            }
            else
            {
                return ((object)(this._serviceLibrary.CreateRemoteObject<TContract>(this._baseObject.GetItem(id))));
            }
        }
        
        public object GetItemOrDefault_2133156450(System.Guid id)
        {
            if((typeof(TContract) == typeof(System.Windows.FrameworkElement)))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>(((System.Windows.FrameworkElement)((object)(this._baseObject.GetItemOrDefault(id)))), ((c) => {
                           
                           return new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi<INativeHandleContract>(c.Dispatcher, (() => 
                                               System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
                       }));
            }
            else
            {
                return ((object)(this._serviceLibrary.CreateRemoteObject<TContract>(this._baseObject.GetItemOrDefault(id))));
            }
        }
        
        public System.AddIn.Contract.IListContract<object> GetItems_353342774(System.Guid[] ids)
        {
            return CollectionAdapters.ToIListContract<TContract, object>(this._baseObject.GetItems(ids).ToList(), ((realValue) => {
                           
                           return ((object)(_serviceLibrary.CreateRemoteObject<TContract>(realValue)));
                       }), ((generatedRemoteObject) => {
                           
                           return _serviceLibrary.CreateAdapterObject<TContract>(generatedRemoteObject);
                       }));
        }
        
        public bool ContainsItem_205071909(System.Guid id)
        {
            return this._baseObject.ContainsItem(id);
        }
        
        public System.Collections.Generic.List<TData> ExportData_834737185()
        {
            return ((IExportData<System.Collections.Generic.List<TData>>)(this._baseObject)).ExportData();
        }
        
        public object Parent
        {
            get
            {
                return ((object)(IItemBaseObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Parent, this._serviceLibrary)));
            }
        }
        
        public System.AddIn.Contract.IListContract<object> Items
        {
            get
            {
                return CollectionAdapters.ToIListContract<TContract, object>(this._baseObject.Items.ToList(), ((realValue) => {
                               
                               return ((object)(_serviceLibrary.CreateRemoteObject<TContract>(realValue)));
                           }), ((generatedRemoteObject) => {
                               
                               return _serviceLibrary.CreateAdapterObject<TContract>(generatedRemoteObject);
                           }));
            }
        }
        
        public object Changing
        {
            get
            {
                return ((object)(IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>>(this._baseObject.Changing, this._serviceLibrary)));
            }
        }
        
        public object Changed
        {
            get
            {
                return ((object)(IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>>(this._baseObject.Changed, this._serviceLibrary)));
            }
        }
        
        public int Count
        {
            get
            {
                return this._baseObject.Count;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((lease == null)) {
                return;
            }
            try {
                lease.Unregister(this);
            }
            catch {
            }
            System.Reflection.MethodInfo cancelMethode = lease.GetType().GetMethods(((System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))).FirstOrDefault(info => ((info.Name == "Cancel")));
            if ((cancelMethode != null)) {
                cancelMethode.Invoke(lease, null);
            }
        }
    }
}
