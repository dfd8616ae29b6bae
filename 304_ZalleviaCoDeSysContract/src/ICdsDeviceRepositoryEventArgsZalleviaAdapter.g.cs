using System;
using System.Linq;
using System.AddIn.Pipeline;
using System.Reflection;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract;

namespace Zallevia.CoDeSys.Contract
{
    public class ICdsDeviceRepositoryEventArgsGeneratedAdapter : ICdsDeviceRepositoryEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ICdsDeviceRepositoryEventArgsGeneratedRemoteObject _remoteObject;
    
        public ICdsDeviceRepositoryEventArgsGeneratedAdapter (ICdsDeviceRepositoryEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
                       _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
    
        
        #region ICdsDeviceRepositoryEventArgs
        
        public DeviceIdentification DeviceIdentification
        {
            get
            {
                return _remoteObject.DeviceIdentification;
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
        ~ICdsDeviceRepositoryEventArgsGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    public class ICdsDeviceRepositoryEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ICdsDeviceRepositoryEventArgs _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
    
        public ICdsDeviceRepositoryEventArgsGeneratedRemoteObject(ICdsDeviceRepositoryEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        
        #region ICdsDeviceRepositoryEventArgs
        
        public DeviceIdentification DeviceIdentification
        {
            get
            {
                return _baseObject.DeviceIdentification;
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
