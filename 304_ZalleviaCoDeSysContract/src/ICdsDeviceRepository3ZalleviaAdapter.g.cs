using System;
using System.Collections.Generic;
using System.Linq;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Reflection;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Parameter;

namespace Zallevia.CoDeSys.Contract
{
    public class ICdsDeviceRepository3GeneratedAdapter : ICdsDeviceRepository3, Zallevia.CoDeSys.Contract.ICdsDeviceRepository2, Zallevia.CoDeSys.Contract.ICdsDeviceRepository, Zallevia.CoDeSys.Contract.IBaseObject, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ICdsDeviceRepository3GeneratedRemoteObject _remoteObject;
    
        public ICdsDeviceRepository3GeneratedAdapter (ICdsDeviceRepository3GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
                       _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
    
        
        #region ICdsDeviceRepository
        
        public bool IsPLC(String codesysDeviceIdentification)
        {
            return _remoteObject.IsPLC_2116461834(codesysDeviceIdentification);
        }
        #endregion 
        
        #region ICdsDeviceRepository2
        
        #endregion 
        
        #region ICdsDeviceRepository3
        
        public  ICdsParameterSet GetHostParameterSet(DeviceIdentification id, Int32 moduleType, Int32 moduleInstance)
        {
            return (ICdsParameterSet)ICdsParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetHostParameterSet_232104933(id, moduleType, moduleInstance), _serviceLibrary);
        }
        
        public  IEnumerable<ICdsDeviceDescription> GetAllDevices(Boolean orderByNameAndVersion, Int32? filterType, String filterId, String filterVersion)
        {
            return CollectionAdapters.ToIList<object, ICdsDeviceDescription>(_remoteObject.GetAllDevices_1989393892(orderByNameAndVersion, filterType, filterId, filterVersion), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ICdsDeviceDescription>(generatedRemoteObject), (ICdsDeviceDescription adapter) => _serviceLibrary.CreateRemoteObject<ICdsDeviceDescription>(adapter));
        }
        
        public  ICdsDeviceDescription GetDeviceDescription(DeviceIdentification id)
        {
            return (ICdsDeviceDescription)ICdsDeviceDescriptionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetDeviceDescription_1286402922(id), _serviceLibrary);
        }
        
        public  DeviceInfo GetDeviceInfo(DeviceIdentification id)
        {
            return _remoteObject.GetDeviceInfo_1962765313(id);
        }
        #endregion 
        
        #region IBaseObject
        
        public System.Guid InstanceGuid
        {
            get
            {
                return _remoteObject.InstanceGuid;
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
        ~ICdsDeviceRepository3GeneratedAdapter()
        {
            Destroy();
        }
    }
    
    public class ICdsDeviceRepository3GeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ICdsDeviceRepository3 _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
    
        public ICdsDeviceRepository3GeneratedRemoteObject(ICdsDeviceRepository3 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        
        #region ICdsDeviceRepository
        
        public bool IsPLC_2116461834(String codesysDeviceIdentification)
        {
            return ((ICdsDeviceRepository3)_baseObject).IsPLC(codesysDeviceIdentification);
        }
        #endregion 
        
        #region ICdsDeviceRepository2
        
        #endregion 
        
        #region ICdsDeviceRepository3
        
        public object GetHostParameterSet_232104933(DeviceIdentification id, Int32 moduleType, Int32 moduleInstance)
        {
            return ICdsParameterSetObjectCreator0.CreateGeneratedRemoteObject(((ICdsDeviceRepository2)_baseObject).GetHostParameterSet(id, moduleType, moduleInstance), _serviceLibrary);
        }
        
        public IListContract<object> GetAllDevices_1989393892(Boolean orderByNameAndVersion, Int32? filterType, String filterId, String filterVersion)
        {
            return CollectionAdapters.ToIListContract<ICdsDeviceDescription, object>(((ICdsDeviceRepository)_baseObject).GetAllDevices(orderByNameAndVersion, filterType, filterId, filterVersion).ToList<ICdsDeviceDescription>(), (ICdsDeviceDescription realValue) => _serviceLibrary.CreateRemoteObject<ICdsDeviceDescription>(realValue), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<ICdsDeviceDescription>(generatedRemoteObject));
        }
        
        public object GetDeviceDescription_1286402922(DeviceIdentification id)
        {
            return ICdsDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject(((ICdsDeviceRepository)_baseObject).GetDeviceDescription(id), _serviceLibrary);
        }
        
        public DeviceInfo GetDeviceInfo_1962765313(DeviceIdentification id)
        {
            return ((ICdsDeviceRepository)_baseObject).GetDeviceInfo(id);
        }
        #endregion 
        
        #region IBaseObject
        
        public System.Guid InstanceGuid
        {
            get
            {
                return ((IBaseObject)_baseObject).InstanceGuid;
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
