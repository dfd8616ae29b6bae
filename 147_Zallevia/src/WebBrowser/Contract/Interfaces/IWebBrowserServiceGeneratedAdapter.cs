/*
 * Consumer-side IWebBrowserService backed by an IWebBrowserServiceGeneratedRemoteObject. Each
 * navigation and query method forwards to the remote method with the same base name plus a numeric
 * suffix. For each of the two events, an added delegate is wrapped in a per-event wrapper that
 * carries this adapter as sender. The wrapper is recorded in a dictionary keyed by the delegate
 * and registered remotely through Env.SafeInvoke. Removal unregisters it, drops the entry and
 * disposes the wrapper. A ContractHandle holds a lifetime token on the remote object until Destroy
 * or the finalizer releases it.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.AddIn.Contract;
using Zallevia.WebBrowser.Contract.Interfaces;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.WebBrowser.Contract.Interfaces
{
	public class IWebBrowserServiceGeneratedAdapter : IWebBrowserService, IGeneratedTypesBase
	{
		private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
		private IWebBrowserServiceGeneratedRemoteObject _remoteObject;
		/// <summary>
		/// Delegate keys compare by method and target. Adding the same handler method on the same
		/// instance twice therefore registers it once, and one remove ends it, unlike an ordinary
		/// event where the handler would be invoked twice.
		/// </summary>
		private Dictionary<EventHandler<BrowserStateChangedEventArgs>, BrowserStateChangedIWebBrowserServiceEventGeneratedRemoteObject> _BrowserStateChangedIWebBrowserServiceDictionary = new Dictionary<EventHandler<BrowserStateChangedEventArgs>, BrowserStateChangedIWebBrowserServiceEventGeneratedRemoteObject>();
		private Dictionary<EventHandler<BrowserInitializedEventArgs>, BrowserInitializedChangedIWebBrowserServiceEventGeneratedRemoteObject> _BrowserInitializedChangedIWebBrowserServiceDictionary = new Dictionary<EventHandler<BrowserInitializedEventArgs>, BrowserInitializedChangedIWebBrowserServiceEventGeneratedRemoteObject>();

		public IWebBrowserServiceGeneratedAdapter(IWebBrowserServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
			// A null remote object leaves _handle null, and Destroy's catch then absorbs the
			// failed Dispose.
			_handle = remoteObject == null? null : new ContractHandle((IContract)remoteObject);
		}

		public void SetUrl(Guid browserId, string url)
		{
				// Calls throw NullReferenceException after Destroy, since _remoteObject is
				// cleared. IsGeneratedPipeElementValid reports that state.
				_remoteObject.SetUrl_1618372090(browserId, url);
		}
		
		public void SetHtml(Guid browserId, string html)
		{
				_remoteObject.SetHtml_1913951902(browserId, html);
		}
		
		public void Reload(Guid browserId)
		{
				_remoteObject.Reload_149109564(browserId);
		}
		
		public void Stop(Guid browserId)
		{
				_remoteObject.Stop_605506869(browserId);
		}
		
		public void GoBack(Guid browserId)
		{
				_remoteObject.GoBack_725215720(browserId);
		}
		
		public void GoForward(Guid browserId)
		{
				_remoteObject.GoForward_479906054(browserId);
		}
		
		public bool GetIsBrowserInitialized(Guid browserId)
		{
				return _remoteObject.GetIsBrowserInitialized_1551217309(browserId);
		}

		public event EventHandler<BrowserStateChangedEventArgs> BrowserStateChanged
		{
		  add
		  {
		    if (_BrowserStateChangedIWebBrowserServiceDictionary.ContainsKey(value))
		    {
		      return;
		    }
		    // The wrapper gets this adapter so that handlers receive it, not the remote object, as
		    // sender.
		    var eventGeneratedRemoteObject = new BrowserStateChangedIWebBrowserServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
		    // The local entry is stored before the remote register, so it stays even when
		    // SafeInvoke swallows a failed remote call; a repeat add of the same delegate is then
		    // ignored.
		    _BrowserStateChangedIWebBrowserServiceDictionary.Add(value, eventGeneratedRemoteObject);
		    Env.SafeInvoke(() => _remoteObject.RegisterBrowserStateChangedIWebBrowserServiceEvent(eventGeneratedRemoteObject));
		  }
		  remove
		  {
		    BrowserStateChangedIWebBrowserServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
		    _BrowserStateChangedIWebBrowserServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
		    if (eventGeneratedRemoteObject == null)
		        return;
		
		    // Dispose on the wrapper clears its delegate, so an event already in flight is dropped
		    // rather than delivered after removal.
		    Env.SafeInvoke(() => _remoteObject.UnregisterBrowserStateChangedIWebBrowserServiceEvent(eventGeneratedRemoteObject));
		    _BrowserStateChangedIWebBrowserServiceDictionary.Remove(value);
		    var disposable = eventGeneratedRemoteObject as IDisposable;
		    if (disposable != null)
		      disposable.Dispose();
		  }
		}

		public event EventHandler<BrowserInitializedEventArgs> BrowserInitializedChanged
		{
		  add
		  {
		    if (_BrowserInitializedChangedIWebBrowserServiceDictionary.ContainsKey(value))
		    {
		      return;
		    }
		    // Same sequence as BrowserStateChanged. A null value throws ArgumentNullException from
		    // the dictionary, and a repeat of an equal delegate returns early.
		    var eventGeneratedRemoteObject = new BrowserInitializedChangedIWebBrowserServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
		    _BrowserInitializedChangedIWebBrowserServiceDictionary.Add(value, eventGeneratedRemoteObject);
		    Env.SafeInvoke(() => _remoteObject.RegisterBrowserInitializedChangedIWebBrowserServiceEvent(eventGeneratedRemoteObject));
		  }
		  remove
		  {
		    BrowserInitializedChangedIWebBrowserServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
		    _BrowserInitializedChangedIWebBrowserServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
		    if (eventGeneratedRemoteObject == null)
		        return;
		
		    Env.SafeInvoke(() => _remoteObject.UnregisterBrowserInitializedChangedIWebBrowserServiceEvent(eventGeneratedRemoteObject));
		    _BrowserInitializedChangedIWebBrowserServiceDictionary.Remove(value);
		    var disposable = eventGeneratedRemoteObject as IDisposable;
		    if (disposable != null)
		      disposable.Dispose();
		  }
		}

		public bool IsGeneratedPipeElementValid()
		{
		    return _remoteObject != null;
		}

		public void Destroy()
		{
		    try
		    {
		        _handle.Dispose();
		    }
		    catch (Exception ex)
		    {
		    }
		
		    _remoteObject = null;
		}

        /// <summary>
        /// The finalizer releases the lifetime token when Destroy was never called explicitly.
        /// </summary>
        ~IWebBrowserServiceGeneratedAdapter()
        {
            Destroy();
        }
	}
}
