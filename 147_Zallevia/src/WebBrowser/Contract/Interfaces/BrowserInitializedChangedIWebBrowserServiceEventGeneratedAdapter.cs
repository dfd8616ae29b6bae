/*
 * Host-side handler for one BrowserInitializedChanged subscription. Handler is attached to the
 * real service event, converts each BrowserInitializedEventArgs into a
 * BrowserInitializedEventArgsGeneratedRemoteObject through
 * BrowserInitializedEventArgsObjectCreator0 and passes it to the wrapped remote object's Invoke.
 * The sender is dropped, and the other side supplies its own.
 */
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.WebBrowser.Contract.Interfaces
{
	public class BrowserInitializedChangedIWebBrowserServiceEventGeneratedAdapter
	{
		private readonly BrowserInitializedChangedIWebBrowserServiceEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
		private ContractHandle _handle;

		public BrowserInitializedChangedIWebBrowserServiceEventGeneratedAdapter(BrowserInitializedChangedIWebBrowserServiceEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			  _handle = new ContractHandle((IContract)wrappedObject);
		}

		public void Handler(object sender, BrowserInitializedEventArgs args)
		{
				_wrappedObject.Invoke((BrowserInitializedEventArgsGeneratedRemoteObject) BrowserInitializedEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
		}
	}
}
