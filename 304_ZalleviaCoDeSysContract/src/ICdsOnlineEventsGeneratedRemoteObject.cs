/*
 * Wraps an ICdsOnlineEvents as a ContractBase for the pipeline. Each of its eight event sources is
 * handed out as a remote object, created by IEventSourceObjectCreator2.CreateGeneratedRemoteObject
 * with the ICdsOnlineManager sender type. The properties are typed object, and the client adapter
 * rebuilds a typed IEventSource from the value. OnFinalRevoke releases the remoting lease once the
 * contract is finally revoked.
 */
using System.AddIn.Pipeline;
using System.Linq;
using System.Reflection;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract
{
	public class ICdsOnlineEventsGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private ICdsOnlineEvents _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
		/// <summary>
		/// The service library is passed on to every event-source remote object, and it must not be
		/// null because its DispatcherService is read here.
		/// </summary>
		public ICdsOnlineEventsGeneratedRemoteObject(ICdsOnlineEvents baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
	    /// <summary>
	    /// Reads the wrapped event source on each access and wraps it in a new remote object.
	    /// Nothing is cached between reads.
	    /// </summary>
	    public object AfterApplicationLogin
		{
		    get
		    {
			    return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsOnlineManager, ICdsOnlineEventArgs>(_baseObject.AfterApplicationLogin, _serviceLibrary);
		    }
		}

	    public object AfterApplicationLogout
		{
		    get
		    {
			    return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsOnlineManager, ICdsOnlineEventArgs>(_baseObject.AfterApplicationLogout, _serviceLibrary);
		    }
		}

	    public object AfterDeviceLogin
		{
		    get
		    {
			    return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsOnlineManager, ICdsOnlineEventArgs>(_baseObject.AfterDeviceLogin, _serviceLibrary);
		    }
		}

	    public object AfterDeviceLogout
		{
		    get
		    {
			    return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsOnlineManager, ICdsOnlineEventArgs>(_baseObject.AfterDeviceLogout, _serviceLibrary);
		    }
		}

	    /// <summary>
	    /// The Before events use ICdsOnlineCancelEventArgs as the argument type. The After events
	    /// use ICdsOnlineEventArgs.
	    /// </summary>
	    public object BeforeApplicationLogin
		{
		    get
		    {
			    return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsOnlineManager, ICdsOnlineCancelEventArgs>(_baseObject.BeforeApplicationLogin, _serviceLibrary);
		    }
		}

	    public object BeforeApplicationLogout
		{
		    get
		    {
			    return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsOnlineManager, ICdsOnlineCancelEventArgs>(_baseObject.BeforeApplicationLogout, _serviceLibrary);
		    }
		}

	    public object BeforeDeviceLogin
		{
		    get
		    {
			    return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsOnlineManager, ICdsOnlineCancelEventArgs>(_baseObject.BeforeDeviceLogin, _serviceLibrary);
		    }
		}

	    public object BeforeDeviceLogout
		{
		    get
		    {
			    return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsOnlineManager, ICdsOnlineCancelEventArgs>(_baseObject.BeforeDeviceLogout, _serviceLibrary);
		    }
		}
		
	
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

        /// <summary>
        /// After the base revoke logic, the method fetches the lease and stops if there is none.
        /// Otherwise it unregisters this object as a sponsor, ignoring any exception, and then
        /// moves on to the reflective Cancel call.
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
            // Cancel is looked up by name among the lease type's non-public instance methods. It
            // is called without arguments only if found.
            var cancelMethod = lifetime.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lifetime, null);
        }
	}
}
