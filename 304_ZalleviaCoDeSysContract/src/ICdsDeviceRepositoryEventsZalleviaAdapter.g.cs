using System;
using System.Linq;
using System.AddIn.Pipeline;
using System.Reflection;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract;

namespace Zallevia.CoDeSys.Contract
{
    public class ICdsDeviceRepositoryEventsGeneratedAdapter : ICdsDeviceRepositoryEvents, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ICdsDeviceRepositoryEventsGeneratedRemoteObject _remoteObject;
    
        public ICdsDeviceRepositoryEventsGeneratedAdapter (ICdsDeviceRepositoryEventsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
                    _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
    
        
        #region ICdsDeviceRepositoryEvents
        
        public Zallevia.Common.Contract.IEventSource<ICdsDeviceRepositoryEvents,ICdsDeviceRepositoryEventArgs> DescriptionInstalled
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<ICdsDeviceRepositoryEvents,ICdsDeviceRepositoryEventArgs>)IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryEvents, Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryEventArgs>(_remoteObject.DescriptionInstalled, _serviceLibrary);
            }
        }
        
        public Zallevia.Common.Contract.IEventSource<ICdsDeviceRepositoryEvents,ICdsDeviceRepositoryCancelEventArgs> DescriptionInstalling
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<ICdsDeviceRepositoryEvents,ICdsDeviceRepositoryCancelEventArgs>)IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryEvents, Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryCancelEventArgs>(_remoteObject.DescriptionInstalling, _serviceLibrary);
            }
        }
        
        public Zallevia.Common.Contract.IEventSource<ICdsDeviceRepositoryEvents,ICdsDeviceRepositoryEventArgs> DescriptionUninstalled
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<ICdsDeviceRepositoryEvents,ICdsDeviceRepositoryEventArgs>)IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryEvents, Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryEventArgs>(_remoteObject.DescriptionUninstalled, _serviceLibrary);
            }
        }
        
        public Zallevia.Common.Contract.IEventSource<ICdsDeviceRepositoryEvents,ICdsDeviceRepositoryCancelEventArgs> DescriptionUninstalling
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<ICdsDeviceRepositoryEvents,ICdsDeviceRepositoryCancelEventArgs>)IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryEvents, Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryCancelEventArgs>(_remoteObject.DescriptionUninstalling, _serviceLibrary);
            }
        }
        
        public Zallevia.Common.Contract.IEventSource<ICdsDeviceRepositoryEvents,ICdsDeviceRepositoryEventArgs> DescriptionUpdated
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<ICdsDeviceRepositoryEvents,ICdsDeviceRepositoryEventArgs>)IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryEvents, Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryEventArgs>(_remoteObject.DescriptionUpdated, _serviceLibrary);
            }
        }
        
        public Zallevia.Common.Contract.IEventSource<ICdsDeviceRepositoryEvents,ICdsDeviceRepositoryCancelEventArgs> DescriptionUpdating
        {
            get
            {
                return (Zallevia.Common.Contract.IEventSource<ICdsDeviceRepositoryEvents,ICdsDeviceRepositoryCancelEventArgs>)IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryEvents, Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryCancelEventArgs>(_remoteObject.DescriptionUpdating, _serviceLibrary);
            }
        }
        #endregion 
        
    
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
            catch (Exception)
            {
            }

            _remoteObject = null;
        }

        //finalizer
        ~ICdsDeviceRepositoryEventsGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    public class ICdsDeviceRepositoryEventsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ICdsDeviceRepositoryEvents _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
    
        public ICdsDeviceRepositoryEventsGeneratedRemoteObject(ICdsDeviceRepositoryEvents baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        
        #region ICdsDeviceRepositoryEvents
        
        public object DescriptionInstalled
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsDeviceRepositoryEvents, ICdsDeviceRepositoryEventArgs>(_baseObject.DescriptionInstalled, _serviceLibrary);
            }
        }
        public object DescriptionInstalling
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsDeviceRepositoryEvents, ICdsDeviceRepositoryCancelEventArgs>(_baseObject.DescriptionInstalling, _serviceLibrary);
            }
        }
        public object DescriptionUninstalled
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsDeviceRepositoryEvents, ICdsDeviceRepositoryEventArgs>(_baseObject.DescriptionUninstalled, _serviceLibrary);
            }
        }
        public object DescriptionUninstalling
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsDeviceRepositoryEvents, ICdsDeviceRepositoryCancelEventArgs>(_baseObject.DescriptionUninstalling, _serviceLibrary);
            }
        }
        public object DescriptionUpdated
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsDeviceRepositoryEvents, ICdsDeviceRepositoryEventArgs>(_baseObject.DescriptionUpdated, _serviceLibrary);
            }
        }
        public object DescriptionUpdating
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsDeviceRepositoryEvents, ICdsDeviceRepositoryCancelEventArgs>(_baseObject.DescriptionUpdating, _serviceLibrary);
            }
        }
        #endregion 
        
    
        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease) GetLifetimeService();
            if (lease == null) return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            var unregisterMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            if (unregisterMethod != null)
            {
                unregisterMethod.Invoke(lease, null);
            }
        }
    }
    
}
