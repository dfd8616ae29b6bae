/*
 * Wraps a local IBaseContentEntry as a ContractBase so its AutomationId and Title can be read
 * across the add-in boundary, with each read going to the wrapped object. OnFinalRevoke runs once
 * the last lifetime token is revoked and detaches the object from its remoting lease. It first
 * removes itself as a sponsor, ignoring failures, and then calls a non-public Cancel method on the
 * lease through reflection if one is found.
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
    public class IBaseContentEntryGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IBaseContentEntry _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
    
        private readonly IDispatcherService _uiDispatcher;
    
        public IBaseContentEntryGeneratedRemoteObject ( IBaseContentEntry baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // A null serviceLibrary throws a NullReferenceException here.
            _uiDispatcher = serviceLibrary.DispatcherService;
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
            // Returns false only when the constructor received a null entry.
            return _baseObject != null;
        }
        
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var leaseObject = this.GetLifetimeService() as ILease;
            // A missing lease leaves nothing to unregister or cancel.
            if (leaseObject == null)
                return;
            try
            {
                leaseObject.Unregister(this);
            }
            catch
            {
            }
            var method = leaseObject.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(info => info.Name == "Cancel");
            method?.Invoke(leaseObject, null);
        }
    }
    
}
