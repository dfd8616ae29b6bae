/*
 * Presents an ICdsOnlineHelperGeneratedRemoteObject as ICdsOnlineHelper on the client side. It
 * forwards HasForcedValues to the remote object's suffixed method. A ContractHandle keeps the
 * remote contract acquired until Destroy or the finalizer disposes it.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
	public class ICdsOnlineHelperGeneratedAdapter : ICdsOnlineHelper, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
        private ICdsOnlineHelperGeneratedRemoteObject _remoteObject;
		
		public ICdsOnlineHelperGeneratedAdapter(ICdsOnlineHelperGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
		
		/// <summary>
		/// The Guid goes to the remote object unchanged, and its Result is returned without further
		/// wrapping.
		/// </summary>
		public Zallevia.CoDeSys.Contract.Result<bool> HasForcedValues(System.Guid applicationObjectGuid)
		{
			return _remoteObject.HasForcedValues_342930434(applicationObjectGuid);
		}
	
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		
		/// <summary>
		/// Exceptions from disposing the handle are ignored. This includes the null handle of an
		/// adapter built without a remote object. The reference is cleared afterwards, so
		/// IsGeneratedPipeElementValid then returns false.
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
		
		~ICdsOnlineHelperGeneratedAdapter()
		{
			Destroy();
		}
	}
}
