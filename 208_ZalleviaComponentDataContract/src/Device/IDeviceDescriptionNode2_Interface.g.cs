using System.Linq;

namespace Zallevia.ComponentData.Contract.Device
{
    public class IDeviceDescriptionNode2GeneratedAdapter: IDeviceDescriptionNode2, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IDeviceDescriptionNode2GeneratedRemoteObject _remoteObject;
        public IDeviceDescriptionNode2GeneratedAdapter(IDeviceDescriptionNode2GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = remoteObject != null? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        #region Remote call methods
        public bool ContainsText(string searchString, bool recurse)
        {
            return _remoteObject.ContainsText_543690753(searchString, recurse);
        }
        
        public Zallevia.ComponentData.Contract.Device.DeviceDescriptionNodeData ExportData()
        {
            return _remoteObject.ExportData_1997277765();
        }
        
        #endregion
        
        public Zallevia.ComponentData.Contract.Device.InstallationState State
        {
            get
            {
                return _remoteObject.State;
            }
        }
        
        public bool CanNotify
        {
            get
            {
                return _remoteObject.CanNotify;
            }
        }
        
        public Zallevia.Common.Contract.LocalizedString NotificationOptionToolTip
        {
            get
            {
                return _remoteObject.NotificationOptionToolTip;
            }
        }
        
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode Parent
        {
            get
            {
                return (Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode)Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent, _serviceLibrary);
            }
        }
        
        public bool? IsNotificationEnabled
        {
            get
            {
                return _remoteObject.IsNotificationEnabled;
            }
            set
            {
                _remoteObject.IsNotificationEnabled = value;
            }
        }

        public Zallevia.Common.Contract.LocalizedIdentifier Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }
        
        public Zallevia.Common.Contract.LocalizedString UpdateState
        {
            get
            {
                return _remoteObject.UpdateState;
            }
        }

        public bool IsLocal
        {
            get
            {
                return _remoteObject.IsLocal;
            }
        }
        
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeList Children
        {
            get
            {
                return (Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeList)Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeListObjectCreator0.CreateGeneratedAdapter(_remoteObject.Children, _serviceLibrary);
            }
        }
        
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionList DeviceDescriptions
        {
            get
            {
                return (Zallevia.ComponentData.Contract.Device.IDeviceDescriptionList)Zallevia.ComponentData.Contract.Device.IDeviceDescriptionListObjectCreator0.CreateGeneratedAdapter(_remoteObject.DeviceDescriptions, _serviceLibrary);
            }
        }
        
        public Zallevia.Common.Contract.IAsyncAction<Zallevia.ComponentData.Contract.Device.DeviceProgress> Action
        {
            get
            {
                return (Zallevia.Common.Contract.IAsyncAction<Zallevia.ComponentData.Contract.Device.DeviceProgress>)Zallevia.Common.Contract.IAsyncActionObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.DeviceProgress>(_remoteObject.Action, _serviceLibrary);
            }
        }
        
        public Zallevia.ComponentData.Contract.IParameterSet ParameterSet
        {
            get
            {
                return (Zallevia.ComponentData.Contract.IParameterSet)Zallevia.ComponentData.Contract.IParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.ParameterSet, _serviceLibrary);
            }
        }
        
        public int Index
        {
            get
            {
                return _remoteObject.Index;
            }
        }
        
        public System.Guid Id
        {
            get
            {
                return _remoteObject.Id;
            }
        }
        
        public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemBase, string> PropertyChanged
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemBase, string>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IItemBase, string>(_remoteObject.PropertyChanged, _serviceLibrary);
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
        ~IDeviceDescriptionNode2GeneratedAdapter()
        {
            Destroy();
        }
    }
    
    public class IDeviceDescriptionNode2GeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode2 _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        public IDeviceDescriptionNode2GeneratedRemoteObject(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode2 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        #region Remote call methods
        public bool ContainsText_543690753(string searchString, bool recurse)
        {
            return _baseObject.ContainsText(searchString, recurse);
        }
        public Zallevia.ComponentData.Contract.Device.DeviceDescriptionNodeData ExportData_1997277765()
        {
            return _baseObject.ExportData();
        }
        #endregion

        
        public Zallevia.ComponentData.Contract.Device.InstallationState State
        {
            get
            {
                return _baseObject.State;
            }
        }
        
        public bool CanNotify
        {
            get
            {
                return _baseObject.CanNotify;
            }
        }
        
        public Zallevia.Common.Contract.LocalizedString NotificationOptionToolTip
        {
            get
            {
                return _baseObject.NotificationOptionToolTip;
            }
        }
        
        public object Parent
        {
            get
            {
                return Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Parent, _serviceLibrary);
            }
        }
        
        public bool? IsNotificationEnabled
        {
            get
            {
                return _baseObject.IsNotificationEnabled;
            }
            set
            {
                _baseObject.IsNotificationEnabled = value;
            }
        }

        public Zallevia.Common.Contract.LocalizedIdentifier Name
        {
            get
            {
                return _baseObject.Name;
            }
        }
        
        public Zallevia.Common.Contract.LocalizedString UpdateState
        {
            get
            {
                return _baseObject.UpdateState;
            }
        }

        public bool IsLocal
        {
            get
            {
                return _baseObject.IsLocal;
            }
        }
        
        public object Children
        {
            get
            {
                return Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeListObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Children, _serviceLibrary);
            }
        }
        
        public object DeviceDescriptions
        {
            get
            {
                return Zallevia.ComponentData.Contract.Device.IDeviceDescriptionListObjectCreator0.CreateGeneratedRemoteObject(_baseObject.DeviceDescriptions, _serviceLibrary);
            }
        }
        
        public object Action
        {
            get
            {
                return Zallevia.Common.Contract.IAsyncActionObjectCreator1.CreateGeneratedRemoteObject<Zallevia.ComponentData.Contract.Device.DeviceProgress>(_baseObject.Action, _serviceLibrary);
            }
        }
        
        public object ParameterSet
        {
            get
            {
                return Zallevia.ComponentData.Contract.IParameterSetObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ParameterSet, _serviceLibrary);
            }
        }
        
        public int Index
        {
            get
            {
                return _baseObject.Index;
            }
        }
        
        public System.Guid Id
        {
            get
            {
                return _baseObject.Id;
            }
        }
        
        public object PropertyChanged
        {
            get
            {
                return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.ComponentData.Contract.IItemBase, string>(_baseObject.PropertyChanged, _serviceLibrary);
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
