/*
 * Exposes an IContentViewReference across the add-in pipeline as a ContractBase whose
 * ContentViewGuid reads straight from the held object. When the contract's last lifetime token is
 * revoked, OnFinalRevoke first runs the base cleanup. It then unregisters the object from its
 * remoting lease and invokes the lease's non-public Cancel method by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.AddIn.Pipeline;
using System.Windows;
using System.AddIn.Contract;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Controls;
using System.Windows.Markup;
using Zallevia.Plugin.Contract.Services;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.CoDeSys.Contract.View
{
    public class IContentViewReferenceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IContentViewReference _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        

        public IContentViewReferenceGeneratedRemoteObject(IContentViewReference baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            // Dereferences serviceLibrary, so it must not be null. A null baseObject passes here
            // and only shows up in IsGeneratedPipeElementValid.
            _uiDispatcher = serviceLibrary.DispatcherService;
            
        }
        

        public Guid ContentViewGuid
        {
            get
            {
                return _baseObject.ContentViewGuid;
            }
        }


        public bool IsGeneratedPipeElementValid()
        {
            return this._baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {

            base.OnFinalRevoke();            
            
            ILease lease = (ILease)(this.GetLifetimeService());
            // Without a lease there is nothing to unregister or cancel, so cleanup ends after the
            // base call.
            if (lease == null)
                return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            MethodInfo methodInfo = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            methodInfo?.Invoke(lease, null);
        }
        
    }
}
