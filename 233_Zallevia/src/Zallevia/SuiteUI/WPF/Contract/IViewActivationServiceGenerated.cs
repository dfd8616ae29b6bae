/*
 * Passes IViewActivationService and IViewActivationService2 calls, and their
 * ViewsActivatedExternaly event, across an add-in contract boundary. Each interface uses the same
 * four-class chain. A GeneratedAdapter implements the interface for the caller and forwards each
 * call to a GeneratedRemoteObject, which calls the real service. For the event, the adapter wraps
 * each local handler in an event remote object, and the remote object wraps that again in an event
 * adapter whose Handler it hooks onto the real event. Guid lists travel as IListContract with each
 * element converted through ServiceTypeLibrary, while the array given to ViewsDeactivated goes as
 * it is. Destroy, which the finalizer also runs, releases the contract handle and clears the
 * remote reference.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zallevia.Plugin.Contract.Services;
using System.Resources;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.SuiteUI.WPF.Contract
{
	/// <summary>
	/// Lives next to the real service and holds a ContractHandle on the subscriber's event remote
	/// object, keeping that callback alive for as long as the subscription exists.
	/// </summary>
	public class ViewsActivatedExternalyIViewActivationServiceEventGeneratedAdapter
	{
		private readonly ViewsActivatedExternalyIViewActivationServiceEventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;

		private ContractHandle _handle;

		public ViewsActivatedExternalyIViewActivationServiceEventGeneratedAdapter(
			ViewsActivatedExternalyIViewActivationServiceEventGeneratedRemoteObject wrappedObject,
			ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			// A null wrapped object gets no handle, and Handler would then throw
			// NullReferenceException when the event fires.
			if (wrappedObject != null)
				_handle = new ContractHandle(wrappedObject);
		}

		public void Handler(
			Object sender,
			Object args)
		{

			// The sender is dropped here; the event remote object supplies the adapter as sender
			// when it calls the local handler.
			_wrappedObject.Invoke(args);
		}
	}

	public class IViewActivationServiceGeneratedAdapter : IViewActivationService, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IViewActivationServiceGeneratedRemoteObject _remoteObject;

		//2dictionaries for mapping local event handlers and remote objects
		private Dictionary<EventHandler<Object>, ViewsActivatedExternalyIViewActivationServiceEventGeneratedRemoteObject> _ViewsActivatedExternalyIViewActivationServiceDictionary = new Dictionary<EventHandler<Object>, ViewsActivatedExternalyIViewActivationServiceEventGeneratedRemoteObject>();


		public IViewActivationServiceGeneratedAdapter(IViewActivationServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;

			// With a null remote object no handle is taken, and IsGeneratedPipeElementValid then
			// reports false.
			_handle = remoteObject != null
				? new ContractHandle(remoteObject)
				: null;
		}



		//interface types

		public void ViewsActivated(IEnumerable<Guid> views)
		{

			// ToList throws ArgumentNullException for a null sequence. The first lambda turns each
			// Guid into a remote object through the service library; the second converts back for
			// reads made through the contract list.
			_remoteObject.ViewsActivated_684483411(
				CollectionAdapters.ToIListContract(
					 views.ToList(),
					 realValue =>
						(object)
						_serviceLibrary.CreateRemoteObject<Guid>(realValue),
					 generatedRemoteObject =>
						_serviceLibrary.CreateAdapterObject<Guid>(generatedRemoteObject)
				));
		}


		public event EventHandler<Object> ViewsActivatedExternaly
		{
			add
			{
				// Each handler gets exactly one wrapper; a null handler makes the dictionary throw
				// ArgumentNullException.
				if (_ViewsActivatedExternalyIViewActivationServiceDictionary.ContainsKey(value))
				{
					return;
				}
				//initializing services
				//local object
				var eventGeneratedRemoteObject = new ViewsActivatedExternalyIViewActivationServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
				// A handler that is already subscribed is not added a second time.
				_ViewsActivatedExternalyIViewActivationServiceDictionary.Add(value, eventGeneratedRemoteObject);

				// The wrapper is recorded before the remote registration, so remove can find it
				// later under the same handler key.
				Env.SafeInvoke(() => _remoteObject.RegisterViewsActivatedExternalyIViewActivationServiceEvent(eventGeneratedRemoteObject));
			}
			remove
			{
				ViewsActivatedExternalyIViewActivationServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
				// An unknown handler leaves the wrapper null, and removal does nothing.
				_ViewsActivatedExternalyIViewActivationServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);

				if (eventGeneratedRemoteObject == null)
				{
					//already removed
				}
				else
				{
					// Unregistering comes before disposal so the remote side can still match this
					// wrapper and unhook its event adapter. Disposal afterwards clears the
					// wrapper's handler, so a late call to its Invoke does nothing.
					Env.SafeInvoke(() => _remoteObject.UnregisterViewsActivatedExternalyIViewActivationServiceEvent(eventGeneratedRemoteObject));

					//finally assignments
					_ViewsActivatedExternalyIViewActivationServiceDictionary.Remove(value);

					var disposableObject = eventGeneratedRemoteObject as IDisposable;
					if (disposableObject != null)
					{
						disposableObject.Dispose();
					}
				}
			}
		}

		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}

		public void Destroy()
		{
			try
			{
				// The catch also absorbs the NullReferenceException raised when no handle was ever
				// taken, so Destroy does not throw from the finalizer or when it is called again.
				_handle.Dispose();
			}
			catch (Exception)
			{
				//should not fail..
			}

			// After this, IsGeneratedPipeElementValid returns false, and later calls such as
			// ViewsActivated throw NullReferenceException.
			_remoteObject = null;
		}

		~IViewActivationServiceGeneratedAdapter()
		{
			Destroy();
		}
	}
	/// <summary>
	/// Created once per local handler on the subscribing side and called back from the service
	/// side. It reaches the handler with the adapter as sender.
	/// </summary>
	public class ViewsActivatedExternalyIViewActivationServiceEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private IViewActivationServiceGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<Object> _eventHandler;

		public ViewsActivatedExternalyIViewActivationServiceEventGeneratedRemoteObject(IViewActivationServiceGeneratedAdapter wrappedObject, EventHandler<Object> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		/// <summary>
		/// After Dispose both fields are null, so the null-conditional call turns late events into
		/// no-ops rather than exceptions.
		/// </summary>
		public void Invoke(Object args)
		{
			//converter handling
			//args: no converter handling
			
			_eventHandler?.Invoke(_wrappedObject, args);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Only explicit disposal does any work; Dispose(false) returns at once.
			if (!disposing)
				return;

			//maybe called by the target, so unsubscribe handler
			_eventHandler = null;
			_wrappedObject = null;

			// This object stops acting as a sponsor of its own remoting lease; a null lease means
			// there is nothing to release, and a failure to unregister is ignored.
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lease == null) return;
			try
			{
				lease.Unregister(this);
			}
			catch (Exception)
			{
				//ignore this exception
			}
		}
	}

	public class IViewActivationServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private IViewActivationService _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
		
		// 2 dicts for event remote object handling
		private readonly Dictionary<ViewsActivatedExternalyIViewActivationServiceEventGeneratedRemoteObject, ViewsActivatedExternalyIViewActivationServiceEventGeneratedAdapter> _ViewsActivatedExternalyIViewActivationServiceDictionary = new Dictionary<ViewsActivatedExternalyIViewActivationServiceEventGeneratedRemoteObject, ViewsActivatedExternalyIViewActivationServiceEventGeneratedAdapter>();

		public IViewActivationServiceGeneratedRemoteObject(IViewActivationService baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}


		public void ViewsActivated_684483411(IListContract<Object> views)
		{
			// The contract list is turned back into an IList<Guid> view whose elements go through
			// the service library, which reverses the conversion done on the adapter side.
			_baseObject.ViewsActivated(
				CollectionAdapters.ToIList(
					views,
					generatedRemoteObject =>
						 _serviceLibrary.CreateAdapterObject<Guid>(generatedRemoteObject),
					adapter =>
						(Object)_serviceLibrary.CreateRemoteObject<Guid>(adapter)
				));
		}

		
		public void RegisterViewsActivatedExternalyIViewActivationServiceEvent(ViewsActivatedExternalyIViewActivationServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var adapter = new ViewsActivatedExternalyIViewActivationServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			// Add throws ArgumentException when the same wrapper is registered twice; the
			// adapter's duplicate-handler check normally prevents this.
			_ViewsActivatedExternalyIViewActivationServiceDictionary.Add(eventGeneratedRemoteObject, adapter);
			// The event adapter is stored so that unregistering removes the same Handler delegate
			// that was added here.
			_baseObject.ViewsActivatedExternaly += adapter.Handler;
		}

		public void UnregisterViewsActivatedExternalyIViewActivationServiceEvent(ViewsActivatedExternalyIViewActivationServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			ViewsActivatedExternalyIViewActivationServiceEventGeneratedAdapter eventGeneratedAdapter;
			_ViewsActivatedExternalyIViewActivationServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);

			// Unknown wrappers return early, so a repeated unregister does nothing.
			if (eventGeneratedAdapter == null)
			{
				//already removed
				return;
			}
			_baseObject.ViewsActivatedExternaly -= eventGeneratedAdapter.Handler;
			//finally assignment
			_ViewsActivatedExternalyIViewActivationServiceDictionary.Remove(eventGeneratedRemoteObject);
		}


		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		/// <summary>
		/// Runs once the last lifetime token is revoked. After the base handling, this object stops
		/// sponsoring its lease, then looks up a non-public instance method named Cancel on the
		/// lease's runtime type and invokes it. A null lease returns before either step, and an
		/// exception from Unregister is ignored, so the Cancel step still runs.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();

			if (lease == null) return;
			try
			{
				lease.Unregister(this);
			}
			catch (Exception)
			{
				//ignore this exception
			}

			// FirstOrDefault takes the first method with that name; if none exists, the
			// null-conditional call skips the invoke, and the method is invoked with no arguments.
			var cancelMethod = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
			cancelMethod?.Invoke(lease, null);
			
		}
	}
	/// <summary>
	/// Plays the same role as the IViewActivationService event adapter, for subscriptions made
	/// through IViewActivationService2GeneratedAdapter.
	/// </summary>
	public class ViewsActivatedExternalyIViewActivationService2EventGeneratedAdapter
	{
		private readonly ViewsActivatedExternalyIViewActivationService2EventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;

		private ContractHandle _handle;

		public ViewsActivatedExternalyIViewActivationService2EventGeneratedAdapter(
			ViewsActivatedExternalyIViewActivationService2EventGeneratedRemoteObject wrappedObject,
			ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
				_handle = new ContractHandle(wrappedObject);
		}

		public void Handler(
			Object sender,
			Object args)
		{

			_wrappedObject.Invoke(args);
		}
	}

	/// <summary>
	/// Implements both interfaces, so one ViewsActivated and one event implementation serve callers
	/// of either, and all of them forward to IViewActivationService2GeneratedRemoteObject.
	/// </summary>
	public class IViewActivationService2GeneratedAdapter : IViewActivationService2, IViewActivationService, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IViewActivationService2GeneratedRemoteObject _remoteObject;

		//2dictionaries for mapping local event handlers and remote objects
		private Dictionary<EventHandler<Object>, ViewsActivatedExternalyIViewActivationService2EventGeneratedRemoteObject> _ViewsActivatedExternalyIViewActivationService2Dictionary = new Dictionary<EventHandler<Object>, ViewsActivatedExternalyIViewActivationService2EventGeneratedRemoteObject>();


		public IViewActivationService2GeneratedAdapter(IViewActivationService2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;

			_handle = remoteObject != null
				? new ContractHandle(remoteObject)
				: null;
		}



		//interface types

		public void ViewsDeactivated(Guid[] views)
		{

			// The Guid array is passed without per-element conversion, unlike the list in
			// ViewsActivated.
			_remoteObject.ViewsDeactivated_1797935479(
				views
			);
		}
		public void ViewsActivated(IEnumerable<Guid> views)
		{

			_remoteObject.ViewsActivated_684483411(
				CollectionAdapters.ToIListContract(
					 views.ToList(),
					 realValue =>
						(object)
						_serviceLibrary.CreateRemoteObject<Guid>(realValue),
					 generatedRemoteObject =>
						_serviceLibrary.CreateAdapterObject<Guid>(generatedRemoteObject)
				));
		}


		public event EventHandler<Object> ViewsActivatedExternaly
		{
			add
			{
				// Duplicate handlers return early, and a null handler makes the dictionary throw
				// ArgumentNullException, the same as in the IViewActivationService adapter.
				if (_ViewsActivatedExternalyIViewActivationService2Dictionary.ContainsKey(value))
				{
					return;
				}
				//initializing services
				//local object
				var eventGeneratedRemoteObject = new ViewsActivatedExternalyIViewActivationService2EventGeneratedRemoteObject(this, value, _serviceLibrary);
				_ViewsActivatedExternalyIViewActivationService2Dictionary.Add(value, eventGeneratedRemoteObject);

				Env.SafeInvoke(() => _remoteObject.RegisterViewsActivatedExternalyIViewActivationService2Event(eventGeneratedRemoteObject));
			}
			remove
			{
				ViewsActivatedExternalyIViewActivationService2EventGeneratedRemoteObject eventGeneratedRemoteObject;
				_ViewsActivatedExternalyIViewActivationService2Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);

				if (eventGeneratedRemoteObject == null)
				{
					//already removed
				}
				else
				{
					// Unregistering precedes disposal, so the remote side can still match this
					// wrapper when it unhooks its event adapter.
					Env.SafeInvoke(() => _remoteObject.UnregisterViewsActivatedExternalyIViewActivationService2Event(eventGeneratedRemoteObject));

					//finally assignments
					_ViewsActivatedExternalyIViewActivationService2Dictionary.Remove(value);

					var disposableObject = eventGeneratedRemoteObject as IDisposable;
					if (disposableObject != null)
					{
						disposableObject.Dispose();
					}
				}
			}
		}

		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}

		public void Destroy()
		{
			try
			{
				// Swallowing exceptions covers a null handle and repeated calls, including the one
				// the finalizer makes.
				_handle.Dispose();
			}
			catch (Exception)
			{
				//should not fail..
			}

			_remoteObject = null;
		}

		~IViewActivationService2GeneratedAdapter()
		{
			Destroy();
		}
	}

	/// <summary>
	/// Wraps one local handler for IViewActivationService2 subscriptions. Disposal clears the
	/// handler and the adapter so that later Invoke calls do nothing.
	/// </summary>
	public class ViewsActivatedExternalyIViewActivationService2EventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private IViewActivationService2GeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<Object> _eventHandler;

		public ViewsActivatedExternalyIViewActivationService2EventGeneratedRemoteObject(IViewActivationService2GeneratedAdapter wrappedObject, EventHandler<Object> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		public void Invoke(Object args)
		{
			//converter handling
			//args: no converter handling
			
			_eventHandler?.Invoke(_wrappedObject, args);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
				return;

			//maybe called by the target, so unsubscribe handler
			_eventHandler = null;
			_wrappedObject = null;

			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lease == null) return;
			try
			{
				lease.Unregister(this);
			}
			catch (Exception)
			{
				//ignore this exception
			}
		}
	}
	public class IViewActivationService2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private IViewActivationService2 _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
		
		// 2 dicts for event remote object handling
		private readonly Dictionary<ViewsActivatedExternalyIViewActivationService2EventGeneratedRemoteObject, ViewsActivatedExternalyIViewActivationService2EventGeneratedAdapter> _ViewsActivatedExternalyIViewActivationService2Dictionary = new Dictionary<ViewsActivatedExternalyIViewActivationService2EventGeneratedRemoteObject, ViewsActivatedExternalyIViewActivationService2EventGeneratedAdapter>();

		public IViewActivationService2GeneratedRemoteObject(IViewActivationService2 baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}


		/// <summary>
		/// Hands the array straight to the real service.
		/// </summary>
		public void ViewsDeactivated_1797935479(Guid[] views)
		{
			_baseObject.ViewsDeactivated(
				views
			);
		}
		/// <summary>
		/// The call goes through IViewActivationService and converts each contract element back to
		/// a Guid, as in the IViewActivationService remote object.
		/// </summary>
		public void ViewsActivated_684483411(IListContract<Object> views)
		{
			((IViewActivationService)_baseObject).ViewsActivated(
				CollectionAdapters.ToIList(
					views,
					generatedRemoteObject =>
						 _serviceLibrary.CreateAdapterObject<Guid>(generatedRemoteObject),
					adapter =>
						(Object)_serviceLibrary.CreateRemoteObject<Guid>(adapter)
				));
		}

		
		public void RegisterViewsActivatedExternalyIViewActivationService2Event(ViewsActivatedExternalyIViewActivationService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var adapter = new ViewsActivatedExternalyIViewActivationService2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			// Add throws on a repeated wrapper. The Handler is then hooked onto the event as seen
			// through IViewActivationService.
			_ViewsActivatedExternalyIViewActivationService2Dictionary.Add(eventGeneratedRemoteObject, adapter);
			((IViewActivationService)_baseObject).ViewsActivatedExternaly += adapter.Handler;
		}

		public void UnregisterViewsActivatedExternalyIViewActivationService2Event(ViewsActivatedExternalyIViewActivationService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			ViewsActivatedExternalyIViewActivationService2EventGeneratedAdapter eventGeneratedAdapter;
			_ViewsActivatedExternalyIViewActivationService2Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);

			// Unknown wrappers return early, so a repeated unregister does nothing.
			if (eventGeneratedAdapter == null)
			{
				//already removed
				return;
			}
			((IViewActivationService)_baseObject).ViewsActivatedExternaly -= eventGeneratedAdapter.Handler;
			//finally assignment
			_ViewsActivatedExternalyIViewActivationService2Dictionary.Remove(eventGeneratedRemoteObject);
		}


		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		/// <summary>
		/// Releases the lease in the same steps as
		/// IViewActivationServiceGeneratedRemoteObject.OnFinalRevoke: stop sponsoring, ignore an
		/// Unregister failure, then invoke a non-public Cancel if one is found.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();

			if (lease == null) return;
			try
			{
				lease.Unregister(this);
			}
			catch (Exception)
			{
				//ignore this exception
			}

			var cancelMethod = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
			cancelMethod?.Invoke(lease, null);
			
		}
	}
}
