/*
 * Wraps an ICdsOnlineHelper as a ContractBase so it can cross the pipeline. Its single operation,
 * HasForcedValues, is forwarded under a suffixed name that the helper adapter calls. OnFinalRevoke
 * unregisters the object from its remoting lease once the contract is finally revoked. It then
 * invokes the lease's non-public Cancel method through reflection.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.Reflection;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract
{
	public class ICdsOnlineHelperGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private ICdsOnlineHelper _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
		public ICdsOnlineHelperGeneratedRemoteObject(ICdsOnlineHelper baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		/// <summary>
		/// Passes the application Guid straight to the wrapped helper and returns its Result
		/// unchanged. No UI dispatching is involved.
		/// </summary>
		public Result<bool> HasForcedValues_342930434(System.Guid applicationObjectGuid)
		{
			return _baseObject.HasForcedValues(applicationObjectGuid);
		}		

	
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

        /// <summary>
        /// The base logic runs first, and the method returns early when no lease exists. Unregister
        /// failures are ignored. A Cancel method is invoked only if one is found by name on the
        /// lease's runtime type.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            var lifetime = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lifetime == null)
                return;

            try
            {
                lifetime.Unregister(this);
            }
            catch
            {
            }
            var cancelMethod = lifetime.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lifetime, null);
        }
	}
}
