/*
 * Consumer-side BrowserInitializedEventArgs whose BrowserId and IsInitialized are read from a
 * BrowserInitializedEventArgsGeneratedRemoteObject on every access. The ContractHandle holds a
 * lifetime token on that object until Destroy, which the finalizer also runs. After Destroy,
 * IsGeneratedPipeElementValid returns false and the properties throw NullReferenceException.
 */
using System;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.WebBrowser.Contract.Interfaces
{
	public class BrowserInitializedEventArgsGeneratedAdapter : BrowserInitializedEventArgs, IGeneratedTypesBase
	{
		private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
		private BrowserInitializedEventArgsGeneratedRemoteObject _remoteObject;

		public BrowserInitializedEventArgsGeneratedAdapter(BrowserInitializedEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
			_handle = remoteObject == null? null : new ContractHandle((IContract)remoteObject);
		}

		public override Guid BrowserId
		{
				get { return _remoteObject.BrowserId; }
		}

		public override bool IsInitialized
		{
				get { return _remoteObject.IsInitialized; }
		}

		public bool IsGeneratedPipeElementValid()
		{
		    return _remoteObject != null;
		}

		public void Destroy()
		{
		    try
		    {
		        // When the adapter was built with a null remote object, _handle is null and the
		        // exception is caught here.
		        _handle.Dispose();
		    }
		    catch (Exception ex)
		    {
		    }
		
		    _remoteObject = null;
		}

        ~BrowserInitializedEventArgsGeneratedAdapter()
        {
            Destroy();
        }
	}
}
