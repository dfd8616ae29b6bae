/*
 * Host-side handler for one BrowserStateChanged subscription. Handler, attached to the real
 * service's event, wraps the BrowserStateChangedEventArgs as a
 * BrowserStateChangedEventArgsGeneratedRemoteObject via BrowserStateChangedEventArgsObjectCreator0
 * and hands it to the consumer-side wrapper's Invoke. The original sender is not passed on, since
 * the consumer side uses its service adapter instead.
 */
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.WebBrowser.Contract.Interfaces
{
	public class BrowserStateChangedIWebBrowserServiceEventGeneratedAdapter
	{
		private readonly BrowserStateChangedIWebBrowserServiceEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
		private ContractHandle _handle;

		public BrowserStateChangedIWebBrowserServiceEventGeneratedAdapter(BrowserStateChangedIWebBrowserServiceEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			  _handle = new ContractHandle((IContract)wrappedObject);
		}

		public void Handler(object sender, BrowserStateChangedEventArgs args)
		{
				_wrappedObject.Invoke((BrowserStateChangedEventArgsGeneratedRemoteObject) BrowserStateChangedEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
		}
	}
}
