using Zallevia.Common.Contract.Net;
using Zallevia.Plugin.Contract.Services;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;

namespace Zallevia.Engp.Contract
{
    public class IEngpDeviceGeneratedAdapter : IEngpDevice, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IEngpDeviceGeneratedRemoteObject _remoteObject;

        public IEngpDeviceGeneratedAdapter(IEngpDeviceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = (remoteObject == null) ? null : new ContractHandle(remoteObject);
        }

        public uint[] SupportedMethods
        {
            get
            {
                return _remoteObject.SupportedMethods;
            }
        }

        public Zallevia.Engp.Contract.EngpVersion SupportedEngpVersion
        {
            get
            {
                return _remoteObject.SupportedEngpVersion;
            }
        }

        public uint SupportedBufferSize
        {
            get
            {
                return _remoteObject.SupportedBufferSize;
            }
        }

        public Zallevia.Common.Contract.Net.IComChannel ComChannel
        {
            get
            {
                return (Zallevia.Common.Contract.Net.IComChannel)IComChannelObjectCreator0.CreateGeneratedAdapter(_remoteObject.ComChannel, _serviceLibrary);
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
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }

        ~IEngpDeviceGeneratedAdapter()
        {
            Destroy();
        }
    }

    public class IEngpDeviceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {

        private IEngpDevice _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IEngpDeviceGeneratedRemoteObject(IEngpDevice baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;

            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public uint[] SupportedMethods
        {
            get
            {
                return _baseObject.SupportedMethods;
            }
        }

        public Zallevia.Engp.Contract.EngpVersion SupportedEngpVersion
        {
            get
            {
                return _baseObject.SupportedEngpVersion;
            }
        }

        public uint SupportedBufferSize
        {
            get
            {
                return _baseObject.SupportedBufferSize;
            }
        }

        public object ComChannel
        {
            get
            {
                return IComChannelObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ComChannel, _serviceLibrary);
            }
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
