using System;
using System.Collections.Generic;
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
    public class ICdsPackageEngineGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsPackageEngine, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
    
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsPackageEngineGeneratedRemoteObject _remoteObject;
    
        public ICdsPackageEngineGeneratedAdapter(ICdsPackageEngineGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.ICdsPackageInstallationInfo> GetInstalledPackages()
        {
            return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsPackageInstallationInfo>(_remoteObject.GetInstalledPackages_1814882033(), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPackageInstallationInfo>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPackageInstallationInfo>(adapter));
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
    
        ~ICdsPackageEngineGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    [Zallevia.Plugin.Annotations.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    public class ICdsPackageEngineGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
    
        private Zallevia.CoDeSys.Contract.ICdsPackageEngine _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
    
        public ICdsPackageEngineGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICdsPackageEngine baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        public System.AddIn.Contract.IListContract<object> GetInstalledPackages_1814882033()
        {
            return CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsPackageInstallationInfo, object>((IList<Zallevia.CoDeSys.Contract.ICdsPackageInstallationInfo>)_baseObject.GetInstalledPackages().ToList(), (realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsPackageInstallationInfo>(realValue), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsPackageInstallationInfo>(generatedRemoteObject));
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
