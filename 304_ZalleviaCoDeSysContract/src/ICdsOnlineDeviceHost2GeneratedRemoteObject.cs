/*
 * Wraps an ICdsOnlineDeviceHost2 as a ContractBase so it can be handed across the add-in pipeline
 * boundary. Each member with a numeric suffix forwards to the wrapped host. Module status and
 * connection state are returned unchanged. The status icon and the two change events are first
 * turned into remote objects, through the service library or IEventSourceObjectCreator2. When the
 * contract's last reference is revoked, OnFinalRevoke releases the remoting lease that kept this
 * object alive.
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
	public class ICdsOnlineDeviceHost2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private ICdsOnlineDeviceHost2 _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
		public ICdsOnlineDeviceHost2GeneratedRemoteObject(ICdsOnlineDeviceHost2 baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		public CdsModuleStatus GetModuleStatus_964913678()
		{
			return _baseObject.GetModuleStatus();
		}
		
		/// <summary>
		/// Chooses the wrapping by T at run time. A FrameworkElement icon goes through
		/// GlobalViewCache, so one element maps to one cached NativeHandleContractWrapper. That
		/// wrapper's native-handle adapter is built through Env.InvokeUi on the element's own
		/// Dispatcher, the thread that owns it. Any other T is wrapped by CreateRemoteObject. The
		/// cast through object is what lets the unconstrained T result be cast to FrameworkElement.
		/// </summary>
		public object GetModuleStatusIcon_1985676246<T>()
		{
			if (typeof(T) == typeof(System.Windows.FrameworkElement))
			{
				return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)_baseObject.GetModuleStatusIcon<T>(), c => new NativeHandleContractWrapper((Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c)))));
			}
			else
			{
				return _serviceLibrary.CreateRemoteObject<T>(_baseObject.GetModuleStatusIcon<T>());
			}
		}
		
		
		public CdsOnlineDeviceConnectionState GetConnectionState_56989923()
		{
			return _baseObject.GetConnectionState();
		}
		
	    /// <summary>
	    /// Each read builds a new event-source remote object over the host's event. The sender type
	    /// argument is ICdsOnlineDeviceHost, not ICdsOnlineDeviceHost2.
	    /// </summary>
	    public object ModuleStatusChanged
		{
		    get
		    {
			    return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsOnlineDeviceHost, CdsModuleStatus>(_baseObject.ModuleStatusChanged, _serviceLibrary);
		    }
		}

	    public object ConnectionStateChanged
		{
		    get
		    {
			    return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsOnlineDeviceHost, CdsOnlineDeviceConnectionState>(_baseObject.ConnectionStateChanged, _serviceLibrary);
		    }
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
        /// Runs after the base revoke logic. It detaches this object as a sponsor of its own lease.
        /// Any failure in that step is ignored, so the teardown that follows still happens.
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
            // Looks up a non-public instance method named Cancel on the lease's runtime type and
            // invokes it with no arguments. If no such method exists, the lookup yields null and
            // nothing is called.
            var cancelMethod = lifetime.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lifetime, null);
        }
	}
}
