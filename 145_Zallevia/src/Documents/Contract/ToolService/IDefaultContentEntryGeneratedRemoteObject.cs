/*
 * Wraps a local IDefaultContentEntry as a ContractBase so that its Content, AutomationId and Title
 * can be read from the other side of the add-in boundary, with each read going straight to the
 * wrapped entry. When the last lifetime token is revoked, OnFinalRevoke unregisters the object as
 * a sponsor of its lease. It then calls the lease's non-public Cancel method through reflection
 * when that method is present.
 */
using System;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.Documents.Contract.ToolService
{
    public class IDefaultContentEntryGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IDefaultContentEntry _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
    
        private readonly IDispatcherService _uiDispatcher;
    
        public IDefaultContentEntryGeneratedRemoteObject ( IDefaultContentEntry baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public global::Zallevia.SuiteUI.Contract.ViewReference Content
        {
            get
            {
                // The ViewReference is handed back exactly as the wrapped entry returns it.
                return _baseObject.Content;
            }
        }
        public System.String AutomationId
        {
            get
            {
                return _baseObject.AutomationId;
            }
        }
        public System.String Title
        {
            get
            {
                return _baseObject.Title;
            }
        }
        /// <summary>
        /// Determines whether the runtime remote object of this generated pipesegment was set correctly.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var leaseObject = this.GetLifetimeService() as ILease;
            if (leaseObject == null)
                return;
            try
            {
                // A failure to unregister is ignored so that the Cancel lookup below still runs.
                leaseObject.Unregister(this);
            }
            catch
            {
            }
            var method = leaseObject.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(info => info.Name == "Cancel");
            // If the lease type has no non-public Cancel method, method is null and nothing is
            // invoked.
            method?.Invoke(leaseObject, null);
        }
    }
    
}
