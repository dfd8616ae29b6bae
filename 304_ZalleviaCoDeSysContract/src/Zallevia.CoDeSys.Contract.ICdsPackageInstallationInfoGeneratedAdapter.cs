using System;
using System.Linq;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
    [Zallevia.Plugin.Annotations.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    public class ICdsPackageInstallationInfoGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsPackageInstallationInfo, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
    
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsPackageInstallationInfoGeneratedRemoteObject _remoteObject;
    
        public ICdsPackageInstallationInfoGeneratedAdapter(ICdsPackageInstallationInfoGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        public System.Guid Id
        {
            get
            {
                return _remoteObject.Id;
            }
        }
        public System.Version Version
        {
            get
            {
                return _remoteObject.Version;
            }
        }
        public Zallevia.Common.Contract.LocalizedString Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }
        public Zallevia.Common.Contract.LocalizedString Vendor
        {
            get
            {
                return _remoteObject.Vendor;
            }
        }
        public Zallevia.Common.Contract.LocalizedString Copyright
        {
            get
            {
                return _remoteObject.Copyright;
            }
        }
        public Zallevia.Common.Contract.LocalizedString Description
        {
            get
            {
                return _remoteObject.Description;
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
            catch (Exception ex)
            {
            }
            _remoteObject = null;
        }
    
        ~ICdsPackageInstallationInfoGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    [Zallevia.Plugin.Annotations.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    public class ICdsPackageInstallationInfoGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
    
        private Zallevia.CoDeSys.Contract.ICdsPackageInstallationInfo _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
    
        public ICdsPackageInstallationInfoGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICdsPackageInstallationInfo baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        public System.Guid Id
        {
            get
            {
                return _baseObject.Id;
            }
        }
        public System.Version Version
        {
            get
            {
                return _baseObject.Version;
            }
        }
        public Zallevia.Common.Contract.LocalizedString Name
        {
            get
            {
                return _baseObject.Name;
            }
        }
        public Zallevia.Common.Contract.LocalizedString Vendor
        {
            get
            {
                return _baseObject.Vendor;
            }
        }
        public Zallevia.Common.Contract.LocalizedString Copyright
        {
            get
            {
                return _baseObject.Copyright;
            }
        }
        public Zallevia.Common.Contract.LocalizedString Description
        {
            get
            {
                return _baseObject.Description;
            }
        }
        
    
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
    
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = GetLifetimeService() as ILease;
            if (lease == null)
                return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            method?.Invoke(lease, null);
        }
    
    }
}
