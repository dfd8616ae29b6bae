/*
 * Exposes an ICdsStringTable across the add-in boundary for ICdsStringTableGeneratedAdapter,
 * forwarding each suffixed method to the wrapped table without converting arguments or results.
 * OnFinalRevoke releases the remoting lease once the last lifetime token on the contract is
 * revoked.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.Security.Principal;
using System.AddIn.Contract;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    public class ICdsStringTableGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ICdsStringTable _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        /// <summary>
        /// serviceLibrary must not be null, as its DispatcherService is read here. A null
        /// baseObject only shows as IsGeneratedPipeElementValid returning false.
        /// </summary>
        public ICdsStringTableGeneratedRemoteObject(ICdsStringTable baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        public void AddLocalizedString_202700350(System.String stNamespace, System.String stLanguage, System.String stIdentifier, System.String stValue)
        {
            _baseObject.AddLocalizedString(stNamespace, stLanguage, stIdentifier, stValue);
        }

        public Zallevia.CoDeSys.Contract.StringRef CreateStringRef_2008585976(System.String stNamespace, System.String stIdentifier, System.String stDefault)
        {
            return _baseObject.CreateStringRef(stNamespace, stIdentifier, stDefault);
        }

        public void RemoveLocalizedString_1048796403(System.String stNamespace, System.String stLanguage, System.String stIdentifier)
        {
            _baseObject.RemoveLocalizedString(stNamespace, stLanguage, stIdentifier);
        }

        public string InnerTypeName
        {
            // The cast throws InvalidCastException if the wrapped table does not implement
            // IInnerObjectInfo.
            get { return ((Zallevia.CoDeSys.Contract.IInnerObjectInfo)_baseObject).InnerTypeName; }
        }

        public string[] InnerInterfaces
        {
            get { return ((Zallevia.CoDeSys.Contract.IInnerObjectInfo)_baseObject).InnerInterfaces; }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        /// <summary>
        /// After the base handling, this unregisters from its lease and ignores any error. It then
        /// invokes the lease's non-public Cancel method if reflection finds one by that name. With
        /// no lease, it stops after the base call.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var sponsor = this.GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if(sponsor == null) return;
            try{
                sponsor.Unregister(this);
            }catch{}

            var method = sponsor.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            method?.Invoke(sponsor, null);
        }

    }
}
