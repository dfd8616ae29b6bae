/*
 * Wraps an ICdsOnlineManager as a ContractBase so it can cross the pipeline. Its seven methods
 * each pass their Guid or Guid-array arguments straight to the wrapped manager and return its
 * Result or ResultVoid unchanged. The manager adapter calls them under their suffixed names.
 * OnFinalRevoke unregisters the object from its remoting lease and then invokes a non-public
 * Cancel method on the lease through reflection.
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
	public class ICdsOnlineManagerGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private ICdsOnlineManager _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
		public ICdsOnlineManagerGeneratedRemoteObject(ICdsOnlineManager baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		/// <summary>
		/// Unlike the ICdsOnlineManager2 remote object, no cast is needed here, because the wrapped
		/// field is already typed as ICdsOnlineManager.
		/// </summary>
		public Result<bool> CanLogin_992557750(System.Guid[] applicationObjectGuids)
		{
			return _baseObject.CanLogin(applicationObjectGuids);
		}		

		public ResultVoid Login_1709579316(System.Guid[] applicationObjectGuids)
		{
			return _baseObject.Login(applicationObjectGuids);
		}		

		public ResultVoid Logout_482412425(System.Guid[] applicationObjectGuids)
		{
			return _baseObject.Logout(applicationObjectGuids);
		}		

		public ResultVoid Start_1602471119(System.Guid[] applicationObjectGuids)
		{
			return _baseObject.Start(applicationObjectGuids);
		}		

		public ResultVoid Stop_113725979(System.Guid[] applicationObjectGuids)
		{
			return _baseObject.Stop(applicationObjectGuids);
		}		

		public Result<bool> IsOnline_517277946(System.Guid applicationObjectGuid)
		{
			return _baseObject.IsOnline(applicationObjectGuid);
		}		

		public Result<bool> SetIpAddress_1182878332(System.Guid deviceObjectGuid, System.String ipAddress)
		{
			return _baseObject.SetIpAddress(deviceObjectGuid, ipAddress);
		}		

	
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

        /// <summary>
        /// The base revoke logic runs first. When there is no lease, nothing else happens.
        /// Otherwise any exception from unregistering this object as a sponsor is ignored before
        /// the Cancel step.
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
            // The lookup matches only the name Cancel among non-public instance methods. When
            // nothing matches, the null-conditional call skips the invocation.
            var cancelMethod = lifetime.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lifetime, null);
        }
	}
}
