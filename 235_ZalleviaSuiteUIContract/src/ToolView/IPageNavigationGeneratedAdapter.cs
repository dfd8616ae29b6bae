/*
 * Presents a remote IPageNavigationGeneratedRemoteObject as an ordinary IPageNavigation on the
 * consuming side. Reads and writes of Links and SelectedLink go straight to the remote object, and
 * IPageLink values are converted in each direction. Each subscribed handler is wrapped in an event
 * remote object, tracked in a per-event dictionary keyed by the handler, and registered with the
 * remote object. The ContractHandle taken in the constructor keeps the remote object alive until
 * Destroy releases it; the finalizer also runs Destroy.
 */
using System;
using System.Collections.Generic;
using System.AddIn.Pipeline;
using System.Runtime.CompilerServices;
using Zallevia.Plugin.Contract.Services;
using JetBrains.Annotations;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    [PublicAPI, CompilerGenerated]
	public class IPageNavigationGeneratedAdapter : IPageNavigation, IGeneratedTypesBase
	{
		/// <summary>
		/// Holds a lifetime token on the remote contract while this adapter lives; it is null when
		/// the adapter is built with a null remote object.
		/// </summary>
		private System.AddIn.Pipeline.ContractHandle _handle;

		[NotNull] private ServiceTypeLibrary _serviceLibrary;
		private IPageNavigationGeneratedRemoteObject _remoteObject;
		/// <summary>
		/// Maps each handler to the wrapper made for it, so remove can unregister that same wrapper
		/// remotely.
		/// </summary>
		private Dictionary<EventHandler, LinksUpdatedIPageNavigationEventGeneratedRemoteObject> _LinksUpdatedIPageNavigationDictionary = new Dictionary<EventHandler, LinksUpdatedIPageNavigationEventGeneratedRemoteObject>();
		private Dictionary<EventHandler, SelectedLinkChangedIPageNavigationEventGeneratedRemoteObject> _SelectedLinkChangedIPageNavigationDictionary = new Dictionary<EventHandler, SelectedLinkChangedIPageNavigationEventGeneratedRemoteObject>();

		public IPageNavigationGeneratedAdapter(IPageNavigationGeneratedRemoteObject remoteObject, [NotNull] ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
		}
		
		/// <summary>
		/// Disposes the real navigation object on the far side through Dispose_56182074; it leaves
		/// _handle and _remoteObject as they are, and only Destroy releases them.
		/// </summary>
		public void Dispose()
		{
			_remoteObject.Dispose_56182074();
		}

		public event EventHandler LinksUpdated
		{
			add
			{
				if (_LinksUpdatedIPageNavigationDictionary.ContainsKey(value))
				{
					return;
				}
				// Adding the same delegate twice is ignored before anything is
				// registered remotely.
				var eventGeneratedRemoteObject = new LinksUpdatedIPageNavigationEventGeneratedRemoteObject(this, value, _serviceLibrary);
				_LinksUpdatedIPageNavigationDictionary.Add(value, eventGeneratedRemoteObject);
				Env.SafeInvoke(() => _remoteObject.RegisterLinksUpdatedIPageNavigationEvent(eventGeneratedRemoteObject));
			}
			remove
			{
				LinksUpdatedIPageNavigationEventGeneratedRemoteObject eventGeneratedRemoteObject;
				_LinksUpdatedIPageNavigationDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
				if (eventGeneratedRemoteObject == null)
					return;
				// Unregistering first stops the far side from raising the wrapper. Disposing it
				// afterwards clears its handler, so any late raise does nothing.
				Env.SafeInvoke(() => _remoteObject.UnregisterLinksUpdatedIPageNavigationEvent(eventGeneratedRemoteObject));
				_LinksUpdatedIPageNavigationDictionary.Remove(value);
				(eventGeneratedRemoteObject as IDisposable)?.Dispose();
			}
		}

		public event EventHandler SelectedLinkChanged
		{
			add
			{
				if (_SelectedLinkChangedIPageNavigationDictionary.ContainsKey(value))
				{
					return;
				}
				var eventGeneratedRemoteObject = new SelectedLinkChangedIPageNavigationEventGeneratedRemoteObject(this, value, _serviceLibrary);
				_SelectedLinkChangedIPageNavigationDictionary.Add(value, eventGeneratedRemoteObject);
				Env.SafeInvoke(() => _remoteObject.RegisterSelectedLinkChangedIPageNavigationEvent(eventGeneratedRemoteObject));
			}
			remove
			{
				SelectedLinkChangedIPageNavigationEventGeneratedRemoteObject eventGeneratedRemoteObject;
				_SelectedLinkChangedIPageNavigationDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
				if (eventGeneratedRemoteObject == null)
					return;
				Env.SafeInvoke(() => _remoteObject.UnregisterSelectedLinkChangedIPageNavigationEvent(eventGeneratedRemoteObject));
				_SelectedLinkChangedIPageNavigationDictionary.Remove(value);
				(eventGeneratedRemoteObject as IDisposable)?.Dispose();
			}
		}

		/// <summary>
		/// Builds a fresh IList over the remote list contract on every read; items become IPageLink
		/// adapters when read, and links written into it become remote objects.
		/// </summary>
		public IEnumerable<IPageLink> Links { get { return  CollectionAdapters.ToIList<object, IPageLink>(_remoteObject.Links, (Converter<object, IPageLink>) (generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IPageLink>(generatedRemoteObject)), (Converter<IPageLink, object>) (adapter => (object)_serviceLibrary.CreateRemoteObject<IPageLink>(adapter)));  } }

		/// <summary>
		/// The setter sends null through as null and converts any other link into a remote object;
		/// the getter converts whatever the remote side returns.
		/// </summary>
		public IPageLink SelectedLink { get { return (IPageLink)IPageLinkObjectCreator0.CreateGeneratedAdapter(_remoteObject.SelectedLink, _serviceLibrary);  } set { _remoteObject.SelectedLink = value == null ? null : IPageLinkObjectCreator0.CreateGeneratedRemoteObject(value, _serviceLibrary);  } }

		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}

		/// <summary>
		/// Gives up this adapter's lifetime token. Any exception from that is discarded so the
		/// reference is still cleared, and IsGeneratedPipeElementValid then reports false.
		/// </summary>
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

		~IPageNavigationGeneratedAdapter()
		{
			Destroy();
		}
	}
}
