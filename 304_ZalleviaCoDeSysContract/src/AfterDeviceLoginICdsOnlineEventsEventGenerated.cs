/*
 * Relays events and callbacks between two sides of an add-in pipeline. The classes come in two
 * kinds. Each Adapter class has a method matching the handler's shape. That method turns the local
 * argument into its remote form through a `...ObjectCreator0.CreateGeneratedRemoteObject` call and
 * passes it to the paired RemoteObject's `Invoke`. Each RemoteObject does the reverse with
 * `CreateGeneratedAdapter` and then calls the delegate it was built with. The event RemoteObjects
 * also implement `IDisposable`, which drops their delegate and their remoting lease sponsorship.
 * After disposal a later `Invoke` still converts its argument but raises nothing.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.CoDeSys.Contract
{
	/// <summary>
	/// Receives a marshaled event-args object and raises the stored
	/// `EventHandler&lt;CdsOnlineEventArgs&gt;` with the stored adapter as sender. The five classes
	/// after it repeat this exact body and differ only in name.
	/// </summary>
	public class AfterDeviceLoginICdsOnlineEventsEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		/// <summary>
		/// Used as the `sender` argument when the handler is raised, so subscribers see the adapter
		/// object and not this relay. Set to null by `Dispose`, after which raised events carry a
		/// null sender.
		/// </summary>
		private ICdsOnlineEventsGeneratedAdapter _wrappedObject;
		/// <summary>
		/// Handed to every object creator call, so conversions in both directions resolve types
		/// through the same library.
		/// </summary>
		private ServiceTypeLibrary _serviceLibrary;
		/// <summary>
		/// Left null when disposed. The null check in `Invoke` then turns later calls into no-ops
		/// apart from the argument conversion.
		/// </summary>
		private EventHandler<CdsOnlineEventArgs> _eventHandler;
		public AfterDeviceLoginICdsOnlineEventsEventGeneratedRemoteObject(ICdsOnlineEventsGeneratedAdapter wrappedObject, EventHandler<CdsOnlineEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		/// <summary>
		/// Conversion always runs first, even when the handler is null. The argument is passed to
		/// the creator without a null check, unlike the Action-based relays further down.
		/// </summary>
		public void Invoke(CdsOnlineEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			// The creator returns an `object`, so the cast fails with `InvalidCastException` if it
			// produces anything other than `CdsOnlineEventArgs`.
			var p1 = (CdsOnlineEventArgs)CdsOnlineEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
			// The handler runs synchronously on the calling thread, and any exception it throws
			// propagates out of `Invoke` to the caller.
			if (_eventHandler != null) _eventHandler(_wrappedObject, p1);
		}
		/// <summary>
		/// Follows the standard dispose pattern. `Dispose(true)` does the work, and
		/// `SuppressFinalize` tells the runtime no finalization is needed afterwards.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// With `disposing` false nothing happens, so a finalizer path would release neither
		/// references nor lease registration.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Clearing both references lets the handler's target and the adapter be collected
				// even if a proxy to this object still exists.
				_eventHandler = null;
				_wrappedObject = null;
				// `GetLifetimeService` is inherited from `MarshalByRefObject` through
				// `ContractBase`. The null check covers the case where the object has no lease.
				System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
				if (lease != null)
				{
					// `Unregister` takes an `ISponsor`, so this removes the object as a sponsor of
					// its own lease. Any exception is discarded so `Dispose` always completes.
					try
					{
						lease.Unregister(this);
					}
					catch
					{
					}
				}
			}
		}
	}
	/// <summary>
	/// Same relay as the login variant, raising the logout-after handler with `CdsOnlineEventArgs`
	/// built from the remote args.
	/// </summary>
	public class AfterDeviceLogoutICdsOnlineEventsEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private ICdsOnlineEventsGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<CdsOnlineEventArgs> _eventHandler;
		public AfterDeviceLogoutICdsOnlineEventsEventGeneratedRemoteObject(ICdsOnlineEventsGeneratedAdapter wrappedObject, EventHandler<CdsOnlineEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		/// <summary>
		/// Converts first, then raises only if the handler is still set, in the same order as the
		/// other online-event relays.
		/// </summary>
		public void Invoke(CdsOnlineEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			var p1 = (CdsOnlineEventArgs)CdsOnlineEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
			if (_eventHandler != null) _eventHandler(_wrappedObject, p1);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Clears references and unregisters the lease sponsor, ignoring any failure from
		/// `Unregister`.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				_eventHandler = null;
				_wrappedObject = null;
				System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
				if (lease != null)
				{
					try
					{
						lease.Unregister(this);
					}
					catch
					{
					}
				}
			}
		}
	}
	/// <summary>
	/// Relay for the before-application-login event, identical in shape to the device login relay
	/// above.
	/// </summary>
	public class BeforeApplicationLoginICdsOnlineEventsEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private ICdsOnlineEventsGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<CdsOnlineEventArgs> _eventHandler;
		public BeforeApplicationLoginICdsOnlineEventsEventGeneratedRemoteObject(ICdsOnlineEventsGeneratedAdapter wrappedObject, EventHandler<CdsOnlineEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		/// <summary>
		/// Builds the local args through the same creator, so the args type is shared by every
		/// online event.
		/// </summary>
		public void Invoke(CdsOnlineEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			var p1 = (CdsOnlineEventArgs)CdsOnlineEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
			if (_eventHandler != null) _eventHandler(_wrappedObject, p1);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				_eventHandler = null;
				_wrappedObject = null;
				System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
				if (lease != null)
				{
					try
					{
						lease.Unregister(this);
					}
					catch
					{
					}
				}
			}
		}
	}
	/// <summary>
	/// Relay for the before-application-logout event, with the same fields, conversion and disposal
	/// rules.
	/// </summary>
	public class BeforeApplicationLogoutICdsOnlineEventsEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private ICdsOnlineEventsGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<CdsOnlineEventArgs> _eventHandler;
		public BeforeApplicationLogoutICdsOnlineEventsEventGeneratedRemoteObject(ICdsOnlineEventsGeneratedAdapter wrappedObject, EventHandler<CdsOnlineEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		public void Invoke(CdsOnlineEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			var p1 = (CdsOnlineEventArgs)CdsOnlineEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
			if (_eventHandler != null) _eventHandler(_wrappedObject, p1);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				_eventHandler = null;
				_wrappedObject = null;
				System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
				if (lease != null)
				{
					try
					{
						lease.Unregister(this);
					}
					catch
					{
					}
				}
			}
		}
	}
	/// <summary>
	/// Relay for the before-device-login event.
	/// </summary>
	public class BeforeDeviceLoginICdsOnlineEventsEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private ICdsOnlineEventsGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<CdsOnlineEventArgs> _eventHandler;
		public BeforeDeviceLoginICdsOnlineEventsEventGeneratedRemoteObject(ICdsOnlineEventsGeneratedAdapter wrappedObject, EventHandler<CdsOnlineEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		/// <summary>
		/// The handler receives the stored adapter as sender and the freshly created args. The
		/// caller's remote args object is not passed through.
		/// </summary>
		public void Invoke(CdsOnlineEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			var p1 = (CdsOnlineEventArgs)CdsOnlineEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
			if (_eventHandler != null) _eventHandler(_wrappedObject, p1);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				_eventHandler = null;
				_wrappedObject = null;
				System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
				if (lease != null)
				{
					try
					{
						lease.Unregister(this);
					}
					catch
					{
					}
				}
			}
		}
	}
	/// <summary>
	/// Relay for the before-device-logout event.
	/// </summary>
	public class BeforeDeviceLogoutICdsOnlineEventsEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private ICdsOnlineEventsGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<CdsOnlineEventArgs> _eventHandler;
		public BeforeDeviceLogoutICdsOnlineEventsEventGeneratedRemoteObject(ICdsOnlineEventsGeneratedAdapter wrappedObject, EventHandler<CdsOnlineEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		public void Invoke(CdsOnlineEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			var p1 = (CdsOnlineEventArgs)CdsOnlineEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
			if (_eventHandler != null) _eventHandler(_wrappedObject, p1);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// After this runs, `Invoke` still converts its argument but no longer raises anything.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				_eventHandler = null;
				_wrappedObject = null;
				System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
				if (lease != null)
				{
					try
					{
						lease.Unregister(this);
					}
					catch
					{
					}
				}
			}
		}
	}
	/// <summary>
	/// Local-side half of the init-completed relay. Its `Handler` has the plain `EventHandler`
	/// shape and forwards to the paired RemoteObject.
	/// </summary>
	public class InitCompletedICdsOnlineManager2EventGeneratedAdapter
	{
		private readonly InitCompletedICdsOnlineManager2EventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		/// <summary>
		/// A `ContractHandle` acquires a lifetime token on the contract it wraps, which keeps the
		/// remote object from being disconnected while this adapter holds it.
		/// </summary>
		private System.AddIn.Pipeline.ContractHandle _handle;
		public InitCompletedICdsOnlineManager2EventGeneratedAdapter(InitCompletedICdsOnlineManager2EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			// A null remote object gets no handle. `Handler` still dereferences `_wrappedObject`,
			// so calling it then throws `NullReferenceException`.
			if (wrappedObject != null) _handle = new ContractHandle(wrappedObject);
		}
		/// <summary>
		/// The `sender` is dropped. The receiving side substitutes its own stored adapter as
		/// sender.
		/// </summary>
		public void Handler(Object sender, EventArgs args)
		{
			// `EventArgs` is passed unchanged, with no creator call. This is the only event relay
			// here that skips conversion.
			_wrappedObject.Invoke(args);
		}
	}
	/// <summary>
	/// Remote half of the init-completed relay. It stores a non-generic `EventHandler` and an
	/// `ICdsOnlineManager2GeneratedAdapter` as sender.
	/// </summary>
	public class InitCompletedICdsOnlineManager2EventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private ICdsOnlineManager2GeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler _eventHandler;
		public InitCompletedICdsOnlineManager2EventGeneratedRemoteObject(ICdsOnlineManager2GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		/// <summary>
		/// Raises the handler directly with the received args. Because nothing is converted, a
		/// disposed instance does no work at all.
		/// </summary>
		public void Invoke(EventArgs args)
		{
			if (_eventHandler != null) _eventHandler(_wrappedObject, args);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Same cleanup as the other relays: drop the handler and sender, then leave the lease as
		/// sponsor.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				_eventHandler = null;
				_wrappedObject = null;
				System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
				if (lease != null)
				{
					try
					{
						lease.Unregister(this);
					}
					catch
					{
					}
				}
			}
		}
	}
	/// <summary>
	/// Local-side relay for device-plugging events of the project structure. It converts
	/// `CdsDeviceEventArgs` into their remote form before forwarding.
	/// </summary>
	public class DevicePluggingICdsProjectStructureEventGeneratedAdapter
	{
		private readonly DevicePluggingICdsProjectStructureEventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		private System.AddIn.Pipeline.ContractHandle _handle;
		public DevicePluggingICdsProjectStructureEventGeneratedAdapter(DevicePluggingICdsProjectStructureEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null) _handle = new ContractHandle(wrappedObject);
		}
		/// <summary>
		/// Sender is ignored. Only the converted args cross to the remote object.
		/// </summary>
		public void Handler(Object sender, CdsDeviceEventArgs args)
		{
			// The creator result is cast to `CdsDeviceEventArgsGeneratedRemoteObject`. A different
			// result type throws here before `Invoke` is reached.
			_wrappedObject.Invoke((CdsDeviceEventArgsGeneratedRemoteObject)CdsDeviceEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
		}
	}
	/// <summary>
	/// Local-side relay for device-plugged events, built like the plugging adapter above.
	/// </summary>
	public class DevicePluggedICdsProjectStructureEventGeneratedAdapter
	{
		private readonly DevicePluggedICdsProjectStructureEventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		private System.AddIn.Pipeline.ContractHandle _handle;
		public DevicePluggedICdsProjectStructureEventGeneratedAdapter(DevicePluggedICdsProjectStructureEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null) _handle = new ContractHandle(wrappedObject);
		}
		public void Handler(Object sender, CdsDeviceEventArgs args)
		{
			// Conversion happens on every call, so each raise produces a new remote args object.
			_wrappedObject.Invoke((CdsDeviceEventArgsGeneratedRemoteObject)CdsDeviceEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
		}
	}
	/// <summary>
	/// Wraps an `Action&lt;ICdsPSPasteEventArgs&gt;` so it can be called with an untyped remote
	/// argument. There is no `Dispose`, so the action stays referenced for the object's whole life.
	/// </summary>
	public class ICdsProjectStructureprogressHandlerGeneratedRemoteObject26 : ContractBase
	{
		private readonly Action<ICdsPSPasteEventArgs> _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		public ICdsProjectStructureprogressHandlerGeneratedRemoteObject26(Action<ICdsPSPasteEventArgs> wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
		}
		/// <summary>
		/// Parameter is `Object` because the remote form of the paste args has no shared static
		/// type here.
		/// </summary>
		public void Invoke(Object p0)
		{
			// A null argument reaches the action as null. Only non-null values go through the
			// creator and the cast.
			_wrappedObject.Invoke(p0 != null ? (ICdsPSPasteEventArgs)ICdsPSPasteEventArgsObjectCreator0.CreateGeneratedAdapter(p0, _serviceLibrary) : null);
		}
	}
	/// <summary>
	/// Local-side wrapper that exposes the paste progress callback as a typed `Invoke` over the
	/// remote object above.
	/// </summary>
	public class ICdsProjectStructureprogressHandlerGeneratedAdapter26
	{
		/// <summary>
		/// Holds a lifetime token on the wrapped contract for as long as this wrapper exists, as in
		/// the event adapters.
		/// </summary>
		private System.AddIn.Pipeline.ContractHandle _handle;
		private readonly ICdsProjectStructureprogressHandlerGeneratedRemoteObject26 _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		public ICdsProjectStructureprogressHandlerGeneratedAdapter26(ICdsProjectStructureprogressHandlerGeneratedRemoteObject26 wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null) _handle = new ContractHandle(wrappedObject);
		}
		public void Invoke(ICdsPSPasteEventArgs p0)
		{
			// The reverse conversion of the RemoteObject26 `Invoke`. Null stays null, and a
			// non-null value is sent as the creator's result without a cast.
			_wrappedObject.Invoke((Object)p0 != null ? ICdsPSPasteEventArgsObjectCreator0.CreateGeneratedRemoteObject(p0, _serviceLibrary) : null);
		}
	}
	/// <summary>
	/// Same pattern as the progress relay, for paste conflict args.
	/// </summary>
	public class ICdsProjectStructureconflictHandlerGeneratedRemoteObject26 : ContractBase
	{
		private readonly Action<ICdsPSPasteConflictEventArgs> _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		public ICdsProjectStructureconflictHandlerGeneratedRemoteObject26(Action<ICdsPSPasteConflictEventArgs> wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
		}
		/// <summary>
		/// Receives whatever the local wrapper sent. A null argument skips conversion.
		/// </summary>
		public void Invoke(Object p0)
		{
			_wrappedObject.Invoke(p0 != null ? (ICdsPSPasteConflictEventArgs)ICdsPSPasteConflictEventArgsObjectCreator0.CreateGeneratedAdapter(p0, _serviceLibrary) : null);
		}
	}
	/// <summary>
	/// Local-side wrapper for the paste conflict callback, paired with the RemoteObject26 above.
	/// </summary>
	public class ICdsProjectStructureconflictHandlerGeneratedAdapter26
	{
		private System.AddIn.Pipeline.ContractHandle _handle;
		private readonly ICdsProjectStructureconflictHandlerGeneratedRemoteObject26 _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		public ICdsProjectStructureconflictHandlerGeneratedAdapter26(ICdsProjectStructureconflictHandlerGeneratedRemoteObject26 wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null) _handle = new ContractHandle(wrappedObject);
		}
		/// <summary>
		/// Converts typed conflict args to their remote form. The remote side turns them back into
		/// `ICdsPSPasteConflictEventArgs` before calling the action.
		/// </summary>
		public void Invoke(ICdsPSPasteConflictEventArgs p0)
		{
			_wrappedObject.Invoke((Object)p0 != null ? ICdsPSPasteConflictEventArgsObjectCreator0.CreateGeneratedRemoteObject(p0, _serviceLibrary) : null);
		}
	}
	/// <summary>
	/// Remote half for project-structure device-plugging events. It rebuilds `CdsDeviceEventArgs`
	/// and raises the handler with an `ICdsProjectStructureGeneratedAdapter` as sender.
	/// </summary>
	public class DevicePluggingICdsProjectStructureEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private ICdsProjectStructureGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<CdsDeviceEventArgs> _eventHandler;
		public DevicePluggingICdsProjectStructureEventGeneratedRemoteObject(ICdsProjectStructureGeneratedAdapter wrappedObject, EventHandler<CdsDeviceEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		/// <summary>
		/// Receives the object created by the matching adapter's `Handler`. The creator turns it
		/// back into a `CdsDeviceEventArgs`.
		/// </summary>
		public void Invoke(CdsDeviceEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			var p1 = (CdsDeviceEventArgs)CdsDeviceEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
			if (_eventHandler != null) _eventHandler(_wrappedObject, p1);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Same disposal as the online relays. Afterwards, invoking converts args but raises
		/// nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				_eventHandler = null;
				_wrappedObject = null;
				System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
				if (lease != null)
				{
					try
					{
						lease.Unregister(this);
					}
					catch
					{
					}
				}
			}
		}
	}
	/// <summary>
	/// Remote half for project-structure device-plugged events, identical to the plugging relay
	/// except for the name.
	/// </summary>
	public class DevicePluggedICdsProjectStructureEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private ICdsProjectStructureGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<CdsDeviceEventArgs> _eventHandler;
		public DevicePluggedICdsProjectStructureEventGeneratedRemoteObject(ICdsProjectStructureGeneratedAdapter wrappedObject, EventHandler<CdsDeviceEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		/// <summary>
		/// The cast after `CreateGeneratedAdapter` requires the creator to return a
		/// `CdsDeviceEventArgs`, or `InvalidCastException` is thrown.
		/// </summary>
		public void Invoke(CdsDeviceEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			var p1 = (CdsDeviceEventArgs)CdsDeviceEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
			if (_eventHandler != null) _eventHandler(_wrappedObject, p1);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				_eventHandler = null;
				_wrappedObject = null;
				System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
				if (lease != null)
				{
					try
					{
						lease.Unregister(this);
					}
					catch
					{
					}
				}
			}
		}
	}
	/// <summary>
	/// Local-side relay for device-updating events from the device-events source. It uses the same
	/// args conversion as the project-structure adapters.
	/// </summary>
	public class DeviceUpdatingICdsDeviceEventsEventGeneratedAdapter
	{
		private readonly DeviceUpdatingICdsDeviceEventsEventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		private System.AddIn.Pipeline.ContractHandle _handle;
		public DeviceUpdatingICdsDeviceEventsEventGeneratedAdapter(DeviceUpdatingICdsDeviceEventsEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null) _handle = new ContractHandle(wrappedObject);
		}
		/// <summary>
		/// Forwards converted args only. The original `sender` is not sent.
		/// </summary>
		public void Handler(Object sender, CdsDeviceEventArgs args)
		{
			_wrappedObject.Invoke((CdsDeviceEventArgsGeneratedRemoteObject)CdsDeviceEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
		}
	}
	/// <summary>
	/// Local-side relay for device-updated events.
	/// </summary>
	public class DeviceUpdatedICdsDeviceEventsEventGeneratedAdapter
	{
		private readonly DeviceUpdatedICdsDeviceEventsEventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		private System.AddIn.Pipeline.ContractHandle _handle;
		public DeviceUpdatedICdsDeviceEventsEventGeneratedAdapter(DeviceUpdatedICdsDeviceEventsEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null) _handle = new ContractHandle(wrappedObject);
		}
		public void Handler(Object sender, CdsDeviceEventArgs args)
		{
			_wrappedObject.Invoke((CdsDeviceEventArgsGeneratedRemoteObject)CdsDeviceEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
		}
	}
	/// <summary>
	/// Local-side relay for device-plugging events from the device-events source. It pairs with its
	/// own RemoteObject type, separate from the project-structure one.
	/// </summary>
	public class DevicePluggingICdsDeviceEventsEventGeneratedAdapter
	{
		private readonly DevicePluggingICdsDeviceEventsEventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		private System.AddIn.Pipeline.ContractHandle _handle;
		public DevicePluggingICdsDeviceEventsEventGeneratedAdapter(DevicePluggingICdsDeviceEventsEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null) _handle = new ContractHandle(wrappedObject);
		}
		public void Handler(Object sender, CdsDeviceEventArgs args)
		{
			_wrappedObject.Invoke((CdsDeviceEventArgsGeneratedRemoteObject)CdsDeviceEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
		}
	}
	/// <summary>
	/// Local-side relay for device-plugged events from the device-events source.
	/// </summary>
	public class DevicePluggedICdsDeviceEventsEventGeneratedAdapter
	{
		private readonly DevicePluggedICdsDeviceEventsEventGeneratedRemoteObject _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		private System.AddIn.Pipeline.ContractHandle _handle;
		public DevicePluggedICdsDeviceEventsEventGeneratedAdapter(DevicePluggedICdsDeviceEventsEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null) _handle = new ContractHandle(wrappedObject);
		}
		public void Handler(Object sender, CdsDeviceEventArgs args)
		{
			// Each call creates a fresh remote args object through the shared creator before
			// invoking the remote side.
			_wrappedObject.Invoke((CdsDeviceEventArgsGeneratedRemoteObject)CdsDeviceEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
		}
	}
	/// <summary>
	/// Remote half for device-updating events. The sender passed to the handler is an
	/// `ICdsDeviceEventsGeneratedAdapter`.
	/// </summary>
	public class DeviceUpdatingICdsDeviceEventsEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private ICdsDeviceEventsGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<CdsDeviceEventArgs> _eventHandler;
		public DeviceUpdatingICdsDeviceEventsEventGeneratedRemoteObject(ICdsDeviceEventsGeneratedAdapter wrappedObject, EventHandler<CdsDeviceEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		/// <summary>
		/// Converts the remote args back into `CdsDeviceEventArgs` before checking the handler, as
		/// every `CdsDeviceEventArgs` relay here does.
		/// </summary>
		public void Invoke(CdsDeviceEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			var p1 = (CdsDeviceEventArgs)CdsDeviceEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
			if (_eventHandler != null) _eventHandler(_wrappedObject, p1);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				_eventHandler = null;
				_wrappedObject = null;
				System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
				if (lease != null)
				{
					try
					{
						lease.Unregister(this);
					}
					catch
					{
					}
				}
			}
		}
	}
	/// <summary>
	/// Remote half for device-updated events, with the same fields and lifetime handling as the
	/// updating relay.
	/// </summary>
	public class DeviceUpdatedICdsDeviceEventsEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private ICdsDeviceEventsGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler<CdsDeviceEventArgs> _eventHandler;
		public DeviceUpdatedICdsDeviceEventsEventGeneratedRemoteObject(ICdsDeviceEventsGeneratedAdapter wrappedObject, EventHandler<CdsDeviceEventArgs> eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		public void Invoke(CdsDeviceEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			var p1 = (CdsDeviceEventArgs)CdsDeviceEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
			if (_eventHandler != null) _eventHandler(_wrappedObject, p1);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Unregistering the lease sponsor is the last step. Any exception from it is swallowed, so
		/// the cleared references stay cleared.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				_eventHandler = null;
				_wrappedObject = null;
				System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
				if (lease != null)
				{
					try
					{
						lease.Unregister(this);
					}
					catch
					{
					}
				}
			}
		}
	}
}
