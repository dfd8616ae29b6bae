/*
 * Exposes a real IPageNavigation across the add-in boundary as a ContractBase. Links and
 * SelectedLink are read from and written to the base object, with IPageLink values turned into
 * remote objects on the way out and back into adapters on the way in. For each event, Register
 * wraps the caller's event remote object in an event adapter and subscribes that adapter's Handler
 * to the base object's event. Unregister undoes this through a dictionary keyed by the event
 * remote object. OnFinalRevoke detaches the object from its lease once the last lifetime token is
 * revoked.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;
using JetBrains.Annotations;
using Zallevia.Plugin.Contract.Services;
using System.Reflection;
using System.Linq;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.SuiteUI.Contract.ToolView
{
    [PublicAPI, CompilerGenerated]
	public class IPageNavigationGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		[CanBeNull] private IPageNavigation _baseObject;
		private ServiceTypeLibrary _serviceLibrary;

		[NotNull] private readonly IDispatcherService _uiDispatcher;

		private readonly Dictionary<LinksUpdatedIPageNavigationEventGeneratedRemoteObject, LinksUpdatedIPageNavigationEventGeneratedAdapter> _LinksUpdatedIPageNavigationDictionary = new Dictionary<LinksUpdatedIPageNavigationEventGeneratedRemoteObject, LinksUpdatedIPageNavigationEventGeneratedAdapter>();
		private readonly Dictionary<SelectedLinkChangedIPageNavigationEventGeneratedRemoteObject, SelectedLinkChangedIPageNavigationEventGeneratedAdapter> _SelectedLinkChangedIPageNavigationDictionary = new Dictionary<SelectedLinkChangedIPageNavigationEventGeneratedRemoteObject, SelectedLinkChangedIPageNavigationEventGeneratedAdapter>();

		public IPageNavigationGeneratedRemoteObject(IPageNavigation baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		/// <summary>
		/// Disposes the wrapped base object itself; IPageNavigationGeneratedAdapter.Dispose calls
		/// this.
		/// </summary>
		public void Dispose_56182074()
		{
			_baseObject.Dispose();
		}

		public void RegisterLinksUpdatedIPageNavigationEvent(LinksUpdatedIPageNavigationEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var eventGeneratedAdapter = new LinksUpdatedIPageNavigationEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			// Dictionary.Add throws on a repeated key. IPageNavigationGeneratedAdapter passes a
			// new event remote object only for a handler it has not seen, so keys do not repeat
			// from that path.
			_LinksUpdatedIPageNavigationDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
			// When the base object raises LinksUpdated, Handler passes the arguments to the event
			// remote object, which calls the subscriber's handler on the other side.
			_baseObject.LinksUpdated += eventGeneratedAdapter.Handler;
		}

		public void UnregisterLinksUpdatedIPageNavigationEvent(LinksUpdatedIPageNavigationEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			LinksUpdatedIPageNavigationEventGeneratedAdapter eventGeneratedAdapter;
			_LinksUpdatedIPageNavigationDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
			if (eventGeneratedAdapter == null)
				return;
			// A delegate made again from the same adapter's Handler equals the subscribed one
			// because its target and method match, so -= removes it.
			_baseObject.LinksUpdated -= eventGeneratedAdapter.Handler;
			_LinksUpdatedIPageNavigationDictionary.Remove(eventGeneratedRemoteObject);
		}
		
		public void RegisterSelectedLinkChangedIPageNavigationEvent(SelectedLinkChangedIPageNavigationEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var eventGeneratedAdapter = new SelectedLinkChangedIPageNavigationEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			_SelectedLinkChangedIPageNavigationDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
			_baseObject.SelectedLinkChanged += eventGeneratedAdapter.Handler;
		}

		public void UnregisterSelectedLinkChangedIPageNavigationEvent(SelectedLinkChangedIPageNavigationEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			SelectedLinkChangedIPageNavigationEventGeneratedAdapter eventGeneratedAdapter;
			_SelectedLinkChangedIPageNavigationDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
			if (eventGeneratedAdapter == null)
				return;
			_baseObject.SelectedLinkChanged -= eventGeneratedAdapter.Handler;
			_SelectedLinkChangedIPageNavigationDictionary.Remove(eventGeneratedRemoteObject);
		}

		/// <summary>
		/// Copies the base object's links into a new list on each read, so the returned contract is
		/// a snapshot of that moment.
		/// </summary>
		public IListContract<object> Links { get { return (CollectionAdapters.ToIListContract<IPageLink, object>((IList<IPageLink>)_baseObject.Links.ToList(), (Converter<IPageLink, object>) (realValue => (object)_serviceLibrary.CreateRemoteObject<IPageLink>(realValue)), (Converter<object, IPageLink>) (generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IPageLink>(generatedRemoteObject))));  } }

		/// <summary>
		/// The getter converts the base value without a null check. The setter maps null to null
		/// and turns any other incoming remote object into an IPageLink adapter.
		/// </summary>
		public object SelectedLink { get { return IPageLinkObjectCreator0.CreateGeneratedRemoteObject(_baseObject.SelectedLink, _serviceLibrary);  } set { _baseObject.SelectedLink = value == null ? null : (IPageLink)IPageLinkObjectCreator0.CreateGeneratedAdapter(value, _serviceLibrary);  } }

		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		/// <summary>
		/// Removes this object as a sponsor of its lease and ignores any failure. It then looks up
		/// a non-public instance method named Cancel on the lease's runtime type and invokes it
		/// with no arguments if one exists. With no lease, both steps are skipped.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lifetime = GetLifetimeService() as ILease;
			try
			{
				lifetime?.Unregister(this);
			}
			catch 
			{
			}
			var cancelMethod = lifetime?.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			cancelMethod?.Invoke(lifetime, null);
		}
	}
}
