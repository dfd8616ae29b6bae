/*
 * Host-side contract object wrapping a real IWebBrowserService. Each suffixed method passes its
 * arguments unchanged to the real service and returns its result. For each event wrapper
 * registered from the consumer, it builds a host-side adapter, records it in that event's
 * dictionary and attaches the adapter's Handler to the real event. Unregistering detaches the same
 * Handler and drops the entry. OnFinalRevoke runs once the last lifetime token is released.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.AddIn.Contract;
using Zallevia.WebBrowser.Contract.Interfaces;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Annotations;
using System.Linq;
using System.Reflection;

namespace Zallevia.WebBrowser.Contract.Interfaces
{
	public class IWebBrowserServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private IWebBrowserService _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		/// <summary>
		/// Each dictionary maps a consumer-side wrapper to its adapter. Removing a handler needs a
		/// delegate equal to the one subscribed, and only one built from the same adapter instance
		/// compares equal.
		/// </summary>
		private readonly Dictionary<BrowserStateChangedIWebBrowserServiceEventGeneratedRemoteObject, BrowserStateChangedIWebBrowserServiceEventGeneratedAdapter> _BrowserStateChangedIWebBrowserServiceDictionary = new Dictionary<BrowserStateChangedIWebBrowserServiceEventGeneratedRemoteObject, BrowserStateChangedIWebBrowserServiceEventGeneratedAdapter>();
		private readonly Dictionary<BrowserInitializedChangedIWebBrowserServiceEventGeneratedRemoteObject, BrowserInitializedChangedIWebBrowserServiceEventGeneratedAdapter> _BrowserInitializedChangedIWebBrowserServiceDictionary = new Dictionary<BrowserInitializedChangedIWebBrowserServiceEventGeneratedRemoteObject, BrowserInitializedChangedIWebBrowserServiceEventGeneratedAdapter>();

		public IWebBrowserServiceGeneratedRemoteObject(IWebBrowserService baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
			// serviceLibrary must not be null, since its DispatcherService is read here.
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		public void SetUrl_1618372090(Guid browserId, string url)
		{
				_baseObject.SetUrl(browserId, url);
		}

		public void SetHtml_1913951902(Guid browserId, string html)
		{
				_baseObject.SetHtml(browserId, html);
		}

		public void Reload_149109564(Guid browserId)
		{
				_baseObject.Reload(browserId);
		}

		public void Stop_605506869(Guid browserId)
		{
				_baseObject.Stop(browserId);
		}

		public void GoBack_725215720(Guid browserId)
		{
				_baseObject.GoBack(browserId);
		}

		public void GoForward_479906054(Guid browserId)
		{
				_baseObject.GoForward(browserId);
		}

		public bool GetIsBrowserInitialized_1551217309(Guid browserId)
		{
				return _baseObject.GetIsBrowserInitialized(browserId);
		}

		public void RegisterBrowserStateChangedIWebBrowserServiceEvent(BrowserStateChangedIWebBrowserServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var eventGeneratedAdapter = new BrowserStateChangedIWebBrowserServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);

			// Adding first makes a second registration of the same wrapper throw ArgumentException
			// before the real event gets a duplicate Handler.
			_BrowserStateChangedIWebBrowserServiceDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);

			_baseObject.BrowserStateChanged += eventGeneratedAdapter.Handler;
		}

		public void UnregisterBrowserStateChangedIWebBrowserServiceEvent(BrowserStateChangedIWebBrowserServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			BrowserStateChangedIWebBrowserServiceEventGeneratedAdapter eventGeneratedAdapter;
			_BrowserStateChangedIWebBrowserServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);

			// A wrapper that was never registered, or is already unregistered, is a no-op.
			if (eventGeneratedAdapter == null)
				return;

			_baseObject.BrowserStateChanged -= eventGeneratedAdapter.Handler;
			_BrowserStateChangedIWebBrowserServiceDictionary.Remove(eventGeneratedRemoteObject);
		}

		public void RegisterBrowserInitializedChangedIWebBrowserServiceEvent(BrowserInitializedChangedIWebBrowserServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var eventGeneratedAdapter = new BrowserInitializedChangedIWebBrowserServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);

			// As for BrowserStateChanged, a duplicate wrapper throws here before any subscription
			// is made.
			_BrowserInitializedChangedIWebBrowserServiceDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);

			_baseObject.BrowserInitializedChanged += eventGeneratedAdapter.Handler;
		}

		public void UnregisterBrowserInitializedChangedIWebBrowserServiceEvent(BrowserInitializedChangedIWebBrowserServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			BrowserInitializedChangedIWebBrowserServiceEventGeneratedAdapter eventGeneratedAdapter;
			_BrowserInitializedChangedIWebBrowserServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);

			// Unknown wrappers are ignored.
			if (eventGeneratedAdapter == null)
				return;

			_baseObject.BrowserInitializedChanged -= eventGeneratedAdapter.Handler;
			_BrowserInitializedChangedIWebBrowserServiceDictionary.Remove(eventGeneratedRemoteObject);
		}

		public bool IsGeneratedPipeElementValid()
		{
		    // Reflects whether a non-null service was passed to the constructor, since _baseObject
		    // is assigned nowhere else.
		    return _baseObject != null;
		}

		protected override void OnFinalRevoke()
		{
		    base.OnFinalRevoke();
		    var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
		    if (lease == null)
		        return;
		    try
		    {
		        // Unregister failures are ignored so that the Cancel lookup still runs.
		        lease.Unregister(this);
		    }
		    catch
		    {
		    }
		    // The lease's runtime type is searched for a non-public instance method named Cancel,
		    // which is invoked with no arguments. If none exists, the method simply returns.
		    var cancelMethod = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
		    if (cancelMethod == null)
		        return;
		    cancelMethod.Invoke(lease, null);
		}
	}
}
