/*
 * Holds one subscriber's PropertyChangedEventHandler for an ISidebar2GeneratedAdapter and calls it
 * from Invoke with that adapter as sender, so the subscriber sees the adapter and not the far-side
 * sidebar. Dispose nulls both references, which turns Invoke into a no-op, then unregisters the
 * object from its lease and ignores failures.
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
	public class PropertyChangedISidebar2EventGeneratedRemoteObject : ContractBase, IDisposable
	{
		[CanBeNull] private ISidebar2GeneratedAdapter _wrappedObject;
		[NotNull] private readonly ServiceTypeLibrary _serviceLibrary;

		[CanBeNull] private PropertyChangedEventHandler _eventHandler;

		public PropertyChangedISidebar2EventGeneratedRemoteObject(ISidebar2GeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, [NotNull] ServiceTypeLibrary serviceLibrary)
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
			// Work is done only on the explicit Dispose path; with false the method returns
			// without change.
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
