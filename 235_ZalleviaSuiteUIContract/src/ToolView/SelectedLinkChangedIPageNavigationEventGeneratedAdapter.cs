/*
 * Relays the real IPageNavigation's SelectedLinkChanged event to an event remote object. Handler
 * passes the EventArgs on unchanged and drops the real sender. The ContractHandle holds a lifetime
 * token on that remote object for as long as the adapter lives.
 */
using System;
using System.Runtime.CompilerServices;
using Zallevia.Plugin.Contract.Services;
using JetBrains.Annotations;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    [PublicAPI, CompilerGenerated]
	public class SelectedLinkChangedIPageNavigationEventGeneratedAdapter
	{
		private readonly SelectedLinkChangedIPageNavigationEventGeneratedRemoteObject _wrappedObject;
		[NotNull] private readonly ServiceTypeLibrary _serviceLibrary;

		private System.AddIn.Pipeline.ContractHandle _handle;

		public SelectedLinkChangedIPageNavigationEventGeneratedAdapter(SelectedLinkChangedIPageNavigationEventGeneratedRemoteObject wrappedObject, [NotNull] ServiceTypeLibrary serviceLibrary)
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
