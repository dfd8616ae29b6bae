using System.Linq;

namespace Zallevia.ComponentData.Contract.Device
{
    public class IDeviceDescriptionNodeListGeneratedAdapter: IDeviceDescriptionNodeList, Zallevia.ComponentData.Contract.IExportData<System.Collections.Generic.List<DeviceDescriptionNodeData>>, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IDeviceDescriptionNodeListGeneratedRemoteObject _remoteObject;
        public IDeviceDescriptionNodeListGeneratedAdapter(IDeviceDescriptionNodeListGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = remoteObject != null? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        #region Remote call methods
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode GetItem(int index)
        {
            return (Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode)Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItem_823367677(index), _serviceLibrary);
        }
        
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode GetItemOrDefault(int index)
        {
            return (Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode)Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItemOrDefault_667649643(index), _serviceLibrary);
        }
        
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode GetItem(System.Guid id)
        {
            return (Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode)Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItem_320118027(id), _serviceLibrary);
        }
        
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode GetItemOrDefault(System.Guid id)
        {
            return (Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode)Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItemOrDefault_1826211807(id), _serviceLibrary);
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode> GetItems(System.Guid[] ids)
        {
            return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>(_remoteObject.GetItems_1650278071(ids), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>(adapter));
        }
        
        public bool ContainsItem(System.Guid id)
        {
            return _remoteObject.ContainsItem_205071909(id);
        }
        
        public System.Collections.Generic.List<Zallevia.ComponentData.Contract.Device.DeviceDescriptionNodeData> ExportData()
        {
            return _remoteObject.ExportData_1802135565();
        }
        
        #endregion
        
        public Zallevia.ComponentData.Contract.IItemBase Parent
        {
            get
            {
                return (Zallevia.ComponentData.Contract.IItemBase)Zallevia.ComponentData.Contract.IItemBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent, _serviceLibrary);
            }
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode> Items
        {
            get
            {
                return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>(_remoteObject.Items, (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>(adapter));
            }
        }
        
        public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<IDeviceDescriptionNode, Zallevia.ComponentData.Contract.Device.DeviceDescriptionNodeData>, Zallevia.ComponentData.Contract.ItemListEventArgs<IDeviceDescriptionNode>> Changing
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<IDeviceDescriptionNode, Zallevia.ComponentData.Contract.Device.DeviceDescriptionNodeData>, Zallevia.ComponentData.Contract.ItemListEventArgs<IDeviceDescriptionNode>>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IItemListBase<IDeviceDescriptionNode, Zallevia.ComponentData.Contract.Device.DeviceDescriptionNodeData>, Zallevia.ComponentData.Contract.ItemListEventArgs<IDeviceDescriptionNode>>(_remoteObject.Changing, _serviceLibrary);
            }
        }
        
        public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<IDeviceDescriptionNode, Zallevia.ComponentData.Contract.Device.DeviceDescriptionNodeData>, Zallevia.ComponentData.Contract.ItemListEventArgs<IDeviceDescriptionNode>> Changed
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<IDeviceDescriptionNode, Zallevia.ComponentData.Contract.Device.DeviceDescriptionNodeData>, Zallevia.ComponentData.Contract.ItemListEventArgs<IDeviceDescriptionNode>>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IItemListBase<IDeviceDescriptionNode, Zallevia.ComponentData.Contract.Device.DeviceDescriptionNodeData>, Zallevia.ComponentData.Contract.ItemListEventArgs<IDeviceDescriptionNode>>(_remoteObject.Changed, _serviceLibrary);
            }
        }
        
        public int Count
        {
            get
            {
                return _remoteObject.Count;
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
                this._handle.Dispose();
            }
            catch (System.Exception)
            {
            }
            this._remoteObject = null;
        }
        ~IDeviceDescriptionNodeListGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    public class IDeviceDescriptionNodeListGeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeList _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        public IDeviceDescriptionNodeListGeneratedRemoteObject(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeList baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        #region Remote call methods
        public object GetItem_823367677(int index)
        {
            return Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetItem(index), _serviceLibrary);
        }
        public object GetItemOrDefault_667649643(int index)
        {
            return Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetItemOrDefault(index), _serviceLibrary);
        }
        public object GetItem_320118027(System.Guid id)
        {
            return Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetItem(id), _serviceLibrary);
        }
        public object GetItemOrDefault_1826211807(System.Guid id)
        {
            return Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetItemOrDefault(id), _serviceLibrary);
        }
        public System.AddIn.Contract.IListContract<object> GetItems_1650278071(System.Guid[] ids)
        {
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode, object>(_baseObject.GetItems(ids).ToList(), (realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>(realValue), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>(generatedRemoteObject));
        }
        public bool ContainsItem_205071909(System.Guid id)
        {
            return _baseObject.ContainsItem(id);
        }
        public System.Collections.Generic.List<Zallevia.ComponentData.Contract.Device.DeviceDescriptionNodeData> ExportData_1802135565()
        {
            return _baseObject.ExportData();
        }
        #endregion

        
        public object Parent
        {
            get
            {
                return Zallevia.ComponentData.Contract.IItemBaseObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Parent, _serviceLibrary);
            }
        }
        
        public System.AddIn.Contract.IListContract<object> Items
        {
            get
            {
                return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode, object>(_baseObject.Items.ToList(), (realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>(realValue), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>(generatedRemoteObject));
            }
        }
        
        public object Changing
        {
            get
            {
                return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.ComponentData.Contract.IItemListBase<IDeviceDescriptionNode, Zallevia.ComponentData.Contract.Device.DeviceDescriptionNodeData>, Zallevia.ComponentData.Contract.ItemListEventArgs<IDeviceDescriptionNode>>(_baseObject.Changing, _serviceLibrary);
            }
        }
        
        public object Changed
        {
            get
            {
                return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.ComponentData.Contract.IItemListBase<IDeviceDescriptionNode, Zallevia.ComponentData.Contract.Device.DeviceDescriptionNodeData>, Zallevia.ComponentData.Contract.ItemListEventArgs<IDeviceDescriptionNode>>(_baseObject.Changed, _serviceLibrary);
            }
        }
        
        public int Count
        {
            get
            {
                return _baseObject.Count;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if (lease == null)
                return;

            // Clean-up after Input Ref Count gets down to zero
            try
            {
                lease.Unregister(this);
            }
            catch
            { }
            var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            if (method != null)
                method.Invoke(lease, null);
        }
    }
}
