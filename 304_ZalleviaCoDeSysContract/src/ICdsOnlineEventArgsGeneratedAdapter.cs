/*
 * Presents an ICdsOnlineEventArgsGeneratedRemoteObject on the client side as ICdsOnlineEventArgs.
 * The constructor creates a ContractHandle over the remote contract, which holds it until Destroy
 * runs. Destroy is called directly or by the finalizer; it disposes the handle and drops the
 * reference, after which IsGeneratedPipeElementValid returns false.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
	public class ICdsOnlineEventArgsGeneratedAdapter : ICdsOnlineEventArgs, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
        private ICdsOnlineEventArgsGeneratedRemoteObject _remoteObject;
		
		public ICdsOnlineEventArgsGeneratedAdapter(ICdsOnlineEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
		
	    public System.Guid ObjectGuid
	    {
	        get { return _remoteObject.ObjectGuid; }
	    }

	    public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		
		/// <summary>
		/// Any exception from disposing the handle is ignored, so the reference is always cleared.
		/// This also covers an adapter built without a remote object, whose handle is null.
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
		
		~ICdsOnlineEventArgsGeneratedAdapter()
		{
			Destroy();
		}
	}
}
