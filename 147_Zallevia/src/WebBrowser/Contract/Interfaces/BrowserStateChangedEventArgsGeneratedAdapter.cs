/*
 * Consumer-side BrowserStateChangedEventArgs backed by a
 * BrowserStateChangedEventArgsGeneratedRemoteObject. BrowserId, CanGoForward, CanGoBack and
 * IsLoading each make a call to that object on every read, so the values are not captured when the
 * adapter is created. Its ContractHandle keeps the remote object alive until Destroy, which the
 * finalizer also calls. After that the getters throw NullReferenceException.
 */
using System;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.WebBrowser.Contract.Interfaces
{
	public class BrowserStateChangedEventArgsGeneratedAdapter : BrowserStateChangedEventArgs, IGeneratedTypesBase
	{
		private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
		private BrowserStateChangedEventArgsGeneratedRemoteObject _remoteObject;

		public BrowserStateChangedEventArgsGeneratedAdapter(BrowserStateChangedEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
			_handle = remoteObject == null? null : new ContractHandle((IContract)remoteObject);
		}

		public override Guid BrowserId
		{
				get { return _remoteObject.BrowserId; }
		}

		public override bool CanGoForward
		{
				get { return _remoteObject.CanGoForward; }
		}

		public override bool CanGoBack
		{
				get { return _remoteObject.CanGoBack; }
		}

		public override bool IsLoading
		{
				get { return _remoteObject.IsLoading; }
		}

		public bool IsGeneratedPipeElementValid()
		{
		    return _remoteObject != null;
		}

		public void Destroy()
		{
		    try
		    {
		        // A null _handle, from a null remote object, throws here and the catch absorbs it.
		        _handle.Dispose();
		    }
		    catch (Exception ex)
		    {
		    }
		
		    _remoteObject = null;
		}

        ~BrowserStateChangedEventArgsGeneratedAdapter()
        {
            Destroy();
        }
	}
}
