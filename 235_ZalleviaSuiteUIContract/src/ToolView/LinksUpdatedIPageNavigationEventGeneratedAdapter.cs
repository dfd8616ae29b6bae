/*
 * Relays the real IPageNavigation's LinksUpdated event to an event remote object. Handler is
 * subscribed to the real event and passes the arguments on unchanged, dropping the real sender.
 * The ContractHandle holds a lifetime token on that remote object while this adapter lives.
 */
using System;
using System.Runtime.CompilerServices;
using Zallevia.Plugin.Contract.Services;
using JetBrains.Annotations;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    [PublicAPI, CompilerGenerated]
	public class LinksUpdatedIPageNavigationEventGeneratedAdapter
	{
		private readonly LinksUpdatedIPageNavigationEventGeneratedRemoteObject _wrappedObject;
		[NotNull] private readonly ServiceTypeLibrary _serviceLibrary;

		private System.AddIn.Pipeline.ContractHandle _handle;

		public LinksUpdatedIPageNavigationEventGeneratedAdapter(LinksUpdatedIPageNavigationEventGeneratedRemoteObject wrappedObject, [NotNull] ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			{
				_handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
			}
		}

		public void Handler(object sender, EventArgs args)
		{
			_wrappedObject.Invoke(args);
		}
	}
}
