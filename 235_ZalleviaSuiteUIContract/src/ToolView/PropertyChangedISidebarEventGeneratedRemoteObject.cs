/*
 * Holds one subscriber's PropertyChangedEventHandler for an ISidebarGeneratedAdapter, and Invoke
 * raises it with that adapter as sender. Dispose nulls the handler and the adapter, so later
 * Invoke calls do nothing. It then removes the object as a sponsor of its lease and ignores any
 * failure.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using JetBrains.Annotations;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    [PublicAPI, CompilerGenerated]
	public class PropertyChangedISidebarEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		[CanBeNull] private ISidebarGeneratedAdapter _wrappedObject;
		[NotNull] private readonly ServiceTypeLibrary _serviceLibrary;

		[CanBeNull] private PropertyChangedEventHandler _eventHandler;

		public PropertyChangedISidebarEventGeneratedRemoteObject(ISidebarGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, [NotNull] ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}

		public void Invoke(PropertyChangedEventArgs args)
		{
			_eventHandler?.Invoke(_wrappedObject, args);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// With false nothing is released; only the explicit Dispose call clears the references
			// and touches the lease.
			if (!disposing) return;
			
			_eventHandler = null;
			_wrappedObject = null;
			var lifetime = GetLifetimeService() as ILease;
			try
			{
				lifetime?.Unregister(this);
			}
			catch 
			{
			}
		}
	}
}
