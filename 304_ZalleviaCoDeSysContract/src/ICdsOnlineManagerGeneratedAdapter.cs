/*
 * Presents an ICdsOnlineManagerGeneratedRemoteObject to the client as ICdsOnlineManager. Each of
 * its seven operations forwards to the remote object's method of the same name with a numeric
 * suffix, and the Result comes back unchanged. The ContractHandle taken in the constructor keeps
 * the remote contract acquired until Destroy or the finalizer disposes it.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
	public class ICdsOnlineManagerGeneratedAdapter : ICdsOnlineManager, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
        private ICdsOnlineManagerGeneratedRemoteObject _remoteObject;
		
		public ICdsOnlineManagerGeneratedAdapter(ICdsOnlineManagerGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
		
		/// <summary>
		/// The suffixed names are the same as those on ICdsOnlineManager2GeneratedRemoteObject. The
		/// two remote types therefore expose matching forwarding methods.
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
		
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		
		/// <summary>
		/// Disposal exceptions are ignored, including for an adapter built without a remote object.
		/// The reference is cleared afterwards, so IsGeneratedPipeElementValid returns false from
		/// then on.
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
		
		~ICdsOnlineManagerGeneratedAdapter()
		{
			Destroy();
		}
	}
}
