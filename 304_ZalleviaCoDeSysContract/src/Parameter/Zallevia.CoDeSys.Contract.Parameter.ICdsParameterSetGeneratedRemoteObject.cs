/*
 * Exposes an ICdsParameterSet across the add-in boundary for ICdsParameterSetGeneratedAdapter,
 * forwarding each suffixed method to the wrapped set. Parameters leave only as remote objects,
 * either singly via ICdsParameterObjectCreator0 or as a converted list. OnFinalRevoke releases the
 * remoting lease when the last lifetime token is revoked.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.Security.Principal;
using System.AddIn.Contract;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    public class ICdsParameterSetGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ICdsParameterSet _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        /// <summary>
        /// serviceLibrary must not be null, as its DispatcherService is read here.
        /// </summary>
        public ICdsParameterSetGeneratedRemoteObject(ICdsParameterSet baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        public object GetParameter_1472886889(System.Int64 lParameterId)
        {
            return ICdsParameterObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetParameter(lParameterId), _serviceLibrary);
        }

        public System.Int64 AddParameter_1689156892(System.Int64 lId, System.String stName, Zallevia.CoDeSys.Contract.CdsAccessRight onlineaccess, Zallevia.CoDeSys.Contract.CdsAccessRight offlineaccess, Zallevia.CoDeSys.Contract.CdsChannelType channeltype, System.String stType)
        {
            return _baseObject.AddParameter(lId, stName, onlineaccess, offlineaccess, channeltype, stType);
        }

        public void RemoveParameter_1091411025(System.Int64 lId)
        {
            _baseObject.RemoveParameter(lId);
        }

        public System.AddIn.Contract.IListContract<System.Object> Parameters
        {
            // ToList takes a snapshot, so later additions or removals are not seen by the returned
            // list. Elements are converted with CreateRemoteObject outward and with
            // CreateAdapterObject inward.
            get { return System.AddIn.Pipeline.CollectionAdapters.ToIListContract(_baseObject.Parameters.ToList(), realValue => _serviceLibrary.CreateRemoteObject<ICdsParameter>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICdsParameter>(generatedRemoteObject)); }  
        }

        public System.Guid InstanceGuid
        {
            // Throws InvalidCastException if the set does not implement IBaseObject.
            get { return ((Zallevia.CoDeSys.Contract.IBaseObject)_baseObject).InstanceGuid; }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // Any error from Unregister is ignored so that the lease's non-public Cancel method,
            // found by name through reflection, is still invoked when present.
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
