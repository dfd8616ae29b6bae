/*
 * Host-side contract object for a real BrowserStateChangedEventArgs, forwarding its four property
 * reads to that object. Construction reads serviceLibrary.DispatcherService, so serviceLibrary
 * must not be null. OnFinalRevoke runs after the last lifetime token is released. Following the
 * base step, it removes this object as a sponsor of its own lease. It then looks up a non-public
 * instance method called Cancel on the lease's runtime type and invokes it with no arguments when
 * one exists.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Annotations;
using System.Linq;
using System.Reflection;

namespace Zallevia.WebBrowser.Contract.Interfaces
{
	public class BrowserStateChangedEventArgsGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private BrowserStateChangedEventArgs _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;

		public BrowserStateChangedEventArgsGeneratedRemoteObject(BrowserStateChangedEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		public Guid BrowserId
		{
				get { return _baseObject.BrowserId; }
		}

		public bool CanGoForward
		{
				get { return _baseObject.CanGoForward; }
		}

		public bool CanGoBack
		{
				get { return _baseObject.CanGoBack; }
		}

		public bool IsLoading
		{
				get { return _baseObject.IsLoading; }
		}

		public bool IsGeneratedPipeElementValid()
		{
		    return _baseObject != null;
		}

		protected override void OnFinalRevoke()
		{
		    base.OnFinalRevoke();
		    var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
		    // With no lease there is nothing further to release.
		    if (lease == null)
		        return;
		    try
		    {
		        lease.Unregister(this);
		    }
		    catch
		    {
		    }
		    var cancelMethod = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
		    if (cancelMethod == null)
		        return;
		    cancelMethod.Invoke(lease, null);
		}
	}
}
