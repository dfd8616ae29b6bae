/*
 * Carries one subscriber's EventHandler for SelectedLinkChanged across the boundary; Invoke calls
 * it with the IPageNavigationGeneratedAdapter as sender. After Dispose, both references are null
 * and Invoke does nothing. Dispose also unregisters the object from its lease and ignores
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
	public class SelectedLinkChangedIPageNavigationEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		[CanBeNull] private IPageNavigationGeneratedAdapter _wrappedObject;
		[NotNull] private readonly ServiceTypeLibrary _serviceLibrary;

		[CanBeNull] private EventHandler _eventHandler;

		public SelectedLinkChangedIPageNavigationEventGeneratedRemoteObject(IPageNavigationGeneratedAdapter wrappedObject, EventHandler eventHandler, [NotNull] ServiceTypeLibrary serviceLibrary)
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
			// Returns at once unless called from Dispose, so a false argument releases nothing.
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
