/*
 * Presents an ICdsOnlineManager2GeneratedRemoteObject to the client as both ICdsOnlineManager2 and
 * ICdsOnlineManager. Most calls forward to suffixed methods on the remote object, and their Result
 * values come back unchanged. The device host returned by GetDeviceConnectionStatus and the
 * InitCompleted event arrive as objects and are rebuilt into typed adapters. A ContractHandle
 * holds the remote contract until Destroy or the finalizer releases it.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
	/// <summary>
	/// Listing ICdsOnlineManager lets the same adapter be used wherever only the older manager
	/// interface is expected.
	/// </summary>
	public class ICdsOnlineManager2GeneratedAdapter : ICdsOnlineManager2, ICdsOnlineManager, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
        private ICdsOnlineManager2GeneratedRemoteObject _remoteObject;
		
		public ICdsOnlineManager2GeneratedAdapter(ICdsOnlineManager2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
		
		/// <summary>
		/// The remote object returns the host already wrapped by
		/// ICdsOnlineDeviceHostObjectCreator0. The matching CreateGeneratedAdapter call turns it
		/// back into an ICdsOnlineDeviceHost, so the two creator calls must stay paired.
		/// </summary>
		public Zallevia.CoDeSys.Contract.ICdsOnlineDeviceHost GetDeviceConnectionStatus(System.Guid objectGuid)
		{
			return (global::Zallevia.CoDeSys.Contract.ICdsOnlineDeviceHost)global::Zallevia.CoDeSys.Contract.ICdsOnlineDeviceHostObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetDeviceConnectionStatus_2047264040(objectGuid), _serviceLibrary);
		}

		/// <summary>
		/// The Guid array is passed to the remote object as given. The order and contents of the
		/// array are whatever the caller supplies.
		/// </summary>
		public Zallevia.CoDeSys.Contract.Result<bool> CanLogin(System.Guid[] applicationObjectGuids)
		{
			return _remoteObject.CanLogin_992557750(applicationObjectGuids);
		}

		public Zallevia.CoDeSys.Contract.ResultVoid Login(System.Guid[] applicationObjectGuids)
		{
			return _remoteObject.Login_1709579316(applicationObjectGuids);
		}

		public Zallevia.CoDeSys.Contract.ResultVoid Logout(System.Guid[] applicationObjectGuids)
		{
			return _remoteObject.Logout_482412425(applicationObjectGuids);
		}

		public Zallevia.CoDeSys.Contract.ResultVoid Start(System.Guid[] applicationObjectGuids)
		{
			return _remoteObject.Start_1602471119(applicationObjectGuids);
		}

		public Zallevia.CoDeSys.Contract.ResultVoid Stop(System.Guid[] applicationObjectGuids)
		{
			return _remoteObject.Stop_113725979(applicationObjectGuids);
		}

		public Zallevia.CoDeSys.Contract.Result<bool> IsOnline(System.Guid applicationObjectGuid)
		{
			return _remoteObject.IsOnline_517277946(applicationObjectGuid);
		}

		public Zallevia.CoDeSys.Contract.Result<bool> SetIpAddress(System.Guid deviceObjectGuid, System.String ipAddress)
		{
			return _remoteObject.SetIpAddress_1182878332(deviceObjectGuid, ipAddress);
		}

        /// <summary>
        /// Each read wraps a freshly fetched remote event source in a new adapter. The sender type
        /// is ICdsOnlineManager, matching the remote object's InitCompleted property.
        /// </summary>
        public Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, bool> InitCompleted
	    {
	        get
	        {
                return (global::Zallevia.Common.Contract.IEventSource<ICdsOnlineManager, bool>)(object)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsOnlineManager, bool>(_remoteObject.InitCompleted, _serviceLibrary);
	        }
	    }

	    public bool IsInitialized
	    {
	        get
	        {
	            return _remoteObject.IsInitialized;
	        }
	    }
	
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		
		/// <summary>
		/// Exceptions from disposing the handle are ignored, including when no handle was created.
		/// The remote reference is then cleared.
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
		
		~ICdsOnlineManager2GeneratedAdapter()
		{
			Destroy();
		}
	}
}
