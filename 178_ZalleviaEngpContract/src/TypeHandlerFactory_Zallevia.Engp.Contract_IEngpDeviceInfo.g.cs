using Zallevia.Common.Contract.Net;
using Zallevia.Plugin.Contract.Services;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;

namespace Zallevia.Engp.Contract
{
    public class IEngpDeviceInfoGeneratedAdapter : IEngpDeviceInfo, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IEngpDeviceInfoGeneratedRemoteObject _remoteObject;

        public IEngpDeviceInfoGeneratedAdapter(IEngpDeviceInfoGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = (remoteObject == null) ? null : new ContractHandle(remoteObject);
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
            catch (Exception)
            {
            }
            _remoteObject = null;
        }

        ~IEngpDeviceInfoGeneratedAdapter()
        {
            Destroy();
        }
    }

    public class IEngpDeviceInfoGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {

        private IEngpDeviceInfo _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IEngpDeviceInfoGeneratedRemoteObject(IEngpDeviceInfo baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;

            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var leaseObject = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (leaseObject != null)
            {
                try
                {
                    leaseObject.Unregister(this);
                }
                catch
                {
                }
                var cancelMethodInfo = leaseObject.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethodInfo?.Invoke(leaseObject, null);
            }
        }
    }
}
