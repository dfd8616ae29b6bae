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
    public class ICdsProjectManagerGeneratedAdapter : Zallevia.CoDeSys.Contract.ICdsProjectManager, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
    
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsProjectManagerGeneratedRemoteObject _remoteObject;
    
        public ICdsProjectManagerGeneratedAdapter(ICdsProjectManagerGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        public bool IsProjectOpen
        {
            get
            {
                return _remoteObject.IsProjectOpen;
            }
        }
        public int ProjectHandle
        {
            get
            {
                return _remoteObject.ProjectHandle;
            }
        }
        public Zallevia.CoDeSys.Contract.ICdsProjectStructure ProjectStructure
        {
            get
            {
                return (Zallevia.CoDeSys.Contract.ICdsProjectStructure)ICdsProjectStructureObjectCreator0.CreateGeneratedAdapter(_remoteObject.ProjectStructure, _serviceLibrary);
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
    
        ~ICdsProjectManagerGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    [Zallevia.Plugin.Annotations.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PluginBuilder2", "2.1.5.9")]
    public class ICdsProjectManagerGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
    
        private Zallevia.CoDeSys.Contract.ICdsProjectManager _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
    
        public ICdsProjectManagerGeneratedRemoteObject(Zallevia.CoDeSys.Contract.ICdsProjectManager baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        public bool IsProjectOpen
        {
            get
            {
                return _baseObject.IsProjectOpen;
            }
        }
        public int ProjectHandle
        {
            get
            {
                return _baseObject.ProjectHandle;
            }
        }
        public object ProjectStructure
        {
            get
            {
                return ICdsProjectStructureObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ProjectStructure, _serviceLibrary);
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
