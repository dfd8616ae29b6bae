/*
 * Wraps an ICdsOnlineEventArgs as a ContractBase so it can cross the pipeline. It exposes only the
 * object's Guid and a validity check. Its counterpart adapter holds it through a ContractHandle.
 * When the last contract reference is revoked, OnFinalRevoke unregisters the object from its
 * remoting lease and then invokes the lease's non-public Cancel method through reflection.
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
	public class ICdsOnlineEventArgsGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private ICdsOnlineEventArgs _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
		/// <summary>
		/// The service library must not be null, because its DispatcherService is read here.
		/// </summary>
		public ICdsOnlineEventArgsGeneratedRemoteObject(ICdsOnlineEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		
		
	    public System.Guid ObjectGuid
	    {
	        get { return _baseObject.ObjectGuid; }
	    }
	
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

        /// <summary>
        /// The base revoke logic runs first. The method returns early when no lease is attached.
        /// Exceptions from unregistering this object as a sponsor are ignored, so the Cancel step
        /// is still reached.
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
            // The Cancel method is found by name among non-public instance methods of the lease's
            // runtime type. It is invoked without arguments only when the lookup finds it.
            var cancelMethod = lifetime.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lifetime, null);
        }
	}
}
