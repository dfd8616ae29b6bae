/*
 * Carries one subscriber's EventHandler across the boundary for LinksUpdated, and Invoke calls it
 * with the IPageNavigationGeneratedAdapter as sender. Dispose clears the handler and the adapter,
 * so later Invoke calls do nothing, and removes the object as a sponsor of its lease, ignoring
 * failures.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using JetBrains.Annotations;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    [PublicAPI, CompilerGenerated]
	public class LinksUpdatedIPageNavigationEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		[CanBeNull] private IPageNavigationGeneratedAdapter _wrappedObject;
		[NotNull] private readonly ServiceTypeLibrary _serviceLibrary;

		[CanBeNull] private EventHandler _eventHandler;

		public LinksUpdatedIPageNavigationEventGeneratedRemoteObject(IPageNavigationGeneratedAdapter wrappedObject, EventHandler eventHandler, [NotNull] ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}

		public void Invoke(EventArgs args)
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
			// Only the explicit Dispose call does work; a false argument returns at once.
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
