/*
 * Wraps an ICdsOnlineManager2 as a ContractBase for the pipeline. The manager operations are
 * forwarded under suffixed names that the adapter calls. GetDeviceConnectionStatus wraps its
 * result through ICdsOnlineDeviceHostObjectCreator0, and InitCompleted through
 * IEventSourceObjectCreator2, before they cross. IsInitialized and the Result values pass through
 * unchanged. OnFinalRevoke releases the remoting lease once the contract is finally revoked.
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
	public class ICdsOnlineManager2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private ICdsOnlineManager2 _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
		public ICdsOnlineManager2GeneratedRemoteObject(ICdsOnlineManager2 baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		/// <summary>
		/// The host returned by the wrapped manager is converted to a remote object here. On the
		/// adapter side, the matching CreateGeneratedAdapter call rebuilds it.
		/// </summary>
		public object GetDeviceConnectionStatus_2047264040(System.Guid objectGuid)
		{
			return ICdsOnlineDeviceHostObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetDeviceConnectionStatus(objectGuid), _serviceLibrary);
		}		

		/// <summary>
		/// The explicit cast to ICdsOnlineManager makes this call, and the five after it, bind to
		/// the members declared on that interface.
		/// </summary>
		public Result<bool> CanLogin_992557750(System.Guid[] applicationObjectGuids)
		{
			return ((ICdsOnlineManager)_baseObject).CanLogin(applicationObjectGuids);
		}		

		public ResultVoid Login_1709579316(System.Guid[] applicationObjectGuids)
		{
			return ((ICdsOnlineManager)_baseObject).Login(applicationObjectGuids);
		}		

		public ResultVoid Logout_482412425(System.Guid[] applicationObjectGuids)
		{
			return ((ICdsOnlineManager)_baseObject).Logout(applicationObjectGuids);
		}		

		public ResultVoid Start_1602471119(System.Guid[] applicationObjectGuids)
		{
			return ((ICdsOnlineManager)_baseObject).Start(applicationObjectGuids);
		}		

		public ResultVoid Stop_113725979(System.Guid[] applicationObjectGuids)
		{
			return ((ICdsOnlineManager)_baseObject).Stop(applicationObjectGuids);
		}		

		public Result<bool> IsOnline_517277946(System.Guid applicationObjectGuid)
		{
			return ((ICdsOnlineManager)_baseObject).IsOnline(applicationObjectGuid);
		}		

		public Result<bool> SetIpAddress_1182878332(System.Guid deviceObjectGuid, System.String ipAddress)
		{
			return ((ICdsOnlineManager)_baseObject).SetIpAddress(deviceObjectGuid, ipAddress);
		}

		
	    /// <summary>
	    /// Builds a new event-source remote object on each read. Nothing is cached.
	    /// </summary>
	    public object InitCompleted
		{
		    get
		    {
			    return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsOnlineManager, bool>(_baseObject.InitCompleted, _serviceLibrary);
		    }
		}

	    public bool IsInitialized
		{
		    get { return _baseObject.IsInitialized; }
		}

	
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

        /// <summary>
        /// The base revoke logic runs first, and the method exits when no lease is attached.
        /// Unregistering this object as a sponsor may fail silently before the Cancel step runs.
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
            // Cancel is located by name among the lease's non-public instance methods. It is
            // invoked without arguments only when present.
            var cancelMethod = lifetime.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lifetime, null);
        }
	}
}
