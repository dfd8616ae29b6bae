/*
 * Exposes a local IEngtComChannelProvider across the add-in pipeline. GetComChannel_1282830163
 * calls the wrapped provider and passes its channel to IComChannelObjectCreator0 for wrapping,
 * then returns the result as a plain object. When the last lifetime token on this contract is
 * revoked, OnFinalRevoke detaches the object from its remoting lease.
 */
#pragma warning disable

namespace Zallevia.Engt.Contract.Communication
{
	using System.AddIn.Pipeline;
   	using Plugin.Contract.Services;
	using System.Runtime.Remoting.Lifetime;
	using System.Linq;
	using Common.Contract;
   	using Common.Contract.Net;
	
    public class IEngtComChannelProviderGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private global::Zallevia.Engt.Contract.Communication.IEngtComChannelProvider _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

		public IEngtComChannelProviderGeneratedRemoteObject(global::Zallevia.Engt.Contract.Communication.IEngtComChannelProvider baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
		public object GetComChannel_1282830163(global::Zallevia.Engt.Contract.LogicAddressPath addressPath)
        {
            return global::Zallevia.Common.Contract.Net.IComChannelObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetComChannel(addressPath), _serviceLibrary);
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
		
		protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = GetLifetimeService() as ILease;
            // Without a lease there is nothing to unregister or cancel.
            if (lease == null)
                return;

            try
            {
                // ContractBase is a sponsor of its own lease. Removal failures are ignored so that
                // the Cancel step below still runs.
                lease.Unregister(this);
            }
            catch
            {
                // ignore
            }
            // Cancel is non-public, so it is looked up by reflection on the lease's runtime type.
            // When no such method exists, the invoke is skipped.
            var cancelMethodInfo = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethodInfo?.Invoke(lease, new object[] { });
        }
    }
}
