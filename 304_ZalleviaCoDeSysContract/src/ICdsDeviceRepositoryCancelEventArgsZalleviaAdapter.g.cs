using System;
using System.Linq;
using System.AddIn.Pipeline;
using System.Reflection;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract;

namespace Zallevia.CoDeSys.Contract
{
    public class ICdsDeviceRepositoryCancelEventArgsGeneratedAdapter : ICdsDeviceRepositoryCancelEventArgs, Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryEventArgs, Zallevia.CoDeSys.Contract.ICancelEventArgs, Zallevia.CoDeSys.Contract.ICancelDataEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ICdsDeviceRepositoryCancelEventArgsGeneratedRemoteObject _remoteObject;
    
        public ICdsDeviceRepositoryCancelEventArgsGeneratedAdapter (ICdsDeviceRepositoryCancelEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
                       _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
    
        
        #region ICancelEventArgs
        
        public void Cancel(String reason)
        {
            _remoteObject.Cancel_1752456435(reason);
        }
        #endregion 
        
        #region ICdsDeviceRepositoryEventArgs
        
        public DeviceIdentification DeviceIdentification
        {
            get
            {
                return _remoteObject.DeviceIdentification;
            }
        }
        #endregion 
        
        #region ICancelDataEventArgs
        
        public Boolean Canceled
        {
            get
            {
                return _remoteObject.Canceled;
            }
        }
        
        public System.String CancelReason
        {
            get
            {
                return _remoteObject.CancelReason;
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
        ~ICdsDeviceRepositoryCancelEventArgsGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    public class ICdsDeviceRepositoryCancelEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ICdsDeviceRepositoryCancelEventArgs _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
    
        public ICdsDeviceRepositoryCancelEventArgsGeneratedRemoteObject(ICdsDeviceRepositoryCancelEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        
        #region ICancelEventArgs
        
        public void Cancel_1752456435(String reason)
        {
            ((ICancelEventArgs)_baseObject).Cancel(reason);
        }
        #endregion 
        
        #region ICdsDeviceRepositoryEventArgs
        
        public DeviceIdentification DeviceIdentification
        {
            get
            {
                return ((ICdsDeviceRepositoryEventArgs)_baseObject).DeviceIdentification;
            }
        }
        #endregion 
        
        #region ICancelDataEventArgs
        
        public System.Boolean Canceled
        {
            get
            {
                return ((ICancelDataEventArgs)_baseObject).Canceled;
            }
        }
        
        public System.String CancelReason
        {
            get
            {
                return ((ICancelDataEventArgs)_baseObject).CancelReason;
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
