/*
 * Consumer-side wrapper holding one BrowserStateChanged delegate for
 * IWebBrowserServiceGeneratedAdapter, which creates it on add and disposes it on remove. Invoke
 * rebuilds BrowserStateChangedEventArgs from the remote args object via
 * BrowserStateChangedEventArgsObjectCreator0 and raises the delegate with the service adapter as
 * sender.
 */
using System;
using System.AddIn.Pipeline;
using System.AddIn.Pipeline;
using System.Xml.Serialization;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.WebBrowser.Contract.Interfaces
{
	public class BrowserStateChangedIWebBrowserServiceEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private IWebBrowserServiceGeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<BrowserStateChangedEventArgs> _eventHandler;
		
		public BrowserStateChangedIWebBrowserServiceEventGeneratedRemoteObject(IWebBrowserServiceGeneratedAdapter wrappedObject, EventHandler<BrowserStateChangedEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
		    _wrappedObject = wrappedObject;
		    _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
		}

		public void Invoke(BrowserStateChangedEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
		    var eventArgsAdapter = (BrowserStateChangedEventArgs)BrowserStateChangedEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
		    // Once disposed the delegate is null, so events arriving after removal are converted
		    // but not delivered.
		    if (_eventHandler != null)
		        _eventHandler(_wrappedObject, eventArgsAdapter);
		}
		
		public void Dispose()
		{
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing)
		{
		    if (disposing)
		    {
		        _eventHandler = null;
		        _wrappedObject = null;
		        // This object is also removed from its own lease's sponsors, and any exception
		        // from Unregister is ignored. Dispose(false) does nothing.
		        var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
		        if (lease == null)
		            return;
		        try
		        {
		            lease.Unregister(this);
		        }
		        catch
		        {
		        }
		    }
		}
	}
}
