/*
 * Presents an ICdsOnlineEventsGeneratedRemoteObject to the client as ICdsOnlineEvents. It exposes
 * eight event sources: After and Before variants of application and device login and logout. On
 * every property read, the remote object returns its event source as an object, and
 * IEventSourceObjectCreator2.CreateGeneratedAdapter turns it back into a typed IEventSource. The
 * ContractHandle created in the constructor keeps the remote contract alive until Destroy or the
 * finalizer disposes it.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
	public class ICdsOnlineEventsGeneratedAdapter : ICdsOnlineEvents, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
        private ICdsOnlineEventsGeneratedRemoteObject _remoteObject;
		
		/// <summary>
		/// A null remoteObject leaves both the reference and the handle null. In that state
		/// IsGeneratedPipeElementValid returns false.
		/// </summary>
		public ICdsOnlineEventsGeneratedAdapter(ICdsOnlineEventsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
		
        /// <summary>
        /// Each get produces a new adapter over a freshly fetched remote event source. Callers that
        /// need the same instance for subscribe and unsubscribe must therefore keep the returned
        /// object. The cast through object converts the creator's result to the typed interface
        /// whatever its static type.
        /// </summary>
        public Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineEventArgs> AfterApplicationLogin
	    {
	        get
	        {
                return (global::Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineEventArgs>)(object)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsOnlineManager, ICdsOnlineEventArgs>(_remoteObject.AfterApplicationLogin, _serviceLibrary);
	        }
	    }
        public Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineEventArgs> AfterApplicationLogout
	    {
	        get
	        {
                return (global::Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineEventArgs>)(object)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsOnlineManager, ICdsOnlineEventArgs>(_remoteObject.AfterApplicationLogout, _serviceLibrary);
	        }
	    }
        public Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineEventArgs> AfterDeviceLogin
	    {
	        get
	        {
                return (global::Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineEventArgs>)(object)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsOnlineManager, ICdsOnlineEventArgs>(_remoteObject.AfterDeviceLogin, _serviceLibrary);
	        }
	    }
        public Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineEventArgs> AfterDeviceLogout
	    {
	        get
	        {
                return (global::Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineEventArgs>)(object)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsOnlineManager, ICdsOnlineEventArgs>(_remoteObject.AfterDeviceLogout, _serviceLibrary);
	        }
	    }
        /// <summary>
        /// The Before events carry ICdsOnlineCancelEventArgs rather than ICdsOnlineEventArgs. Their
        /// type arguments must match those used by the remote object's matching property.
        /// </summary>
        public Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineCancelEventArgs> BeforeApplicationLogin
	    {
	        get
	        {
                return (global::Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineCancelEventArgs>)(object)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsOnlineManager, ICdsOnlineCancelEventArgs>(_remoteObject.BeforeApplicationLogin, _serviceLibrary);
	        }
	    }
        public Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineCancelEventArgs> BeforeApplicationLogout
	    {
	        get
	        {
                return (global::Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineCancelEventArgs>)(object)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsOnlineManager, ICdsOnlineCancelEventArgs>(_remoteObject.BeforeApplicationLogout, _serviceLibrary);
	        }
	    }
        public Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineCancelEventArgs> BeforeDeviceLogin
	    {
	        get
	        {
                return (global::Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineCancelEventArgs>)(object)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsOnlineManager, ICdsOnlineCancelEventArgs>(_remoteObject.BeforeDeviceLogin, _serviceLibrary);
	        }
	    }
        public Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineCancelEventArgs> BeforeDeviceLogout
	    {
	        get
	        {
                return (global::Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, ICdsOnlineCancelEventArgs>)(object)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsOnlineManager, ICdsOnlineCancelEventArgs>(_remoteObject.BeforeDeviceLogout, _serviceLibrary);
	        }
	    }

	    public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		
		/// <summary>
		/// Exceptions from disposing the handle, including a null handle, are ignored. The
		/// reference is then cleared, so later validity checks return false.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (Exception) {}
			
			_remoteObject = null;
		}
		
		~ICdsOnlineEventsGeneratedAdapter()
		{
			Destroy();
		}
	}
}
