/*
 * Bridges IToolOptionService and its ToolOptionsChangedEventArgs across an add-in pipeline.
 * IToolOptionServiceGeneratedRemoteObject wraps the real service, and
 * IToolOptionServiceGeneratedAdapter presents it as IToolOptionService on the other side. Option
 * lists travel as IListContract<object>, with each ToolOptionDto converted through the
 * ServiceTypeLibrary. A subscription passes from the adapter's add accessor to a per-handler event
 * remote object and then to Register, which attaches an event adapter to the real event; raised
 * args are wrapped, sent back through Invoke, unwrapped and given to the original handler.
 * SpecificServiceTypeLibrary registers the type mapping, and the static creators build wrappers or
 * return null.
 */
#pragma warning disable
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.Windows;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
namespace Zallevia.ToolOptions.Contract.Interfaces
{
	/// <summary>
	/// IToolOptionServiceGeneratedRemoteObject attaches this to the real service's
	/// ToolOptionsChanged event; it forwards each raised event to the event remote object it wraps.
	/// </summary>
	public class ToolOptionsChangedIToolOptionServiceEventGeneratedAdapter : System.IDisposable
	{
		readonly ToolOptionsChangedIToolOptionServiceEventGeneratedRemoteObject _wrappedObject;
		readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private System.AddIn.Pipeline.ContractHandle _handle;
		public ToolOptionsChangedIToolOptionServiceEventGeneratedAdapter(ToolOptionsChangedIToolOptionServiceEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._wrappedObject = wrappedObject;
			this._serviceLibrary = serviceLibrary;
			// With a null wrapped object no handle is taken, and Dispose then has nothing to
			// release.
			if(wrappedObject != null)
			{
				this._handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
			}
		}

		/// <summary>
		/// The args are wrapped in a ToolOptionsChangedEventArgsGeneratedRemoteObject before
		/// crossing back. Null args give a null wrapper because the creator returns null for null
		/// input, and Invoke then passes null on. The original sender is not forwarded.
		/// </summary>
		public void Handler(object sender, ToolOptionsChangedEventArgs args)
		{
			this._wrappedObject.Invoke((ToolOptionsChangedEventArgsGeneratedRemoteObject)ToolOptionsChangedEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
		}

		/// <summary>
		/// Exceptions from releasing the handle are swallowed and the field is cleared, so a second
		/// Dispose does nothing.
		/// </summary>
		void System.IDisposable.Dispose()
		{
			try
			{
				_handle?.Dispose();
			}
			catch (Exception) { }
			_handle = null;
		}
	}

	public class IToolOptionServiceGeneratedAdapter : Zallevia.ToolOptions.Contract.Interfaces.IToolOptionService, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private System.AddIn.Pipeline.ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		IToolOptionServiceGeneratedRemoteObject _remoteObject;
		/// <summary>
		/// Holds one entry per subscribed handler; because Dictionary.Add is used, subscribing the
		/// same delegate twice throws ArgumentException before any remote registration.
		/// </summary>
		System.Collections.Generic.Dictionary<System.EventHandler<ToolOptionsChangedEventArgs>, ToolOptionsChangedIToolOptionServiceEventGeneratedRemoteObject> _ToolOptionsChangedIToolOptionServiceDictionary = new System.Collections.Generic.Dictionary<System.EventHandler<ToolOptionsChangedEventArgs>, ToolOptionsChangedIToolOptionServiceEventGeneratedRemoteObject>();
		public IToolOptionServiceGeneratedAdapter(IToolOptionServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
		}
		
		/// <summary>
		/// Returns a list view over the remote contract. The service library turns each element
		/// into a ToolOptionDto adapter as it is accessed, and values written back are converted to
		/// remote objects.
		/// </summary>
		public System.Collections.Generic.IEnumerable<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto> GetAllOptions()
		{
			return System.AddIn.Pipeline.CollectionAdapters.ToIList(_remoteObject.GetAllOptions_1447005270(), (System.Converter<object, Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto>) ((System.Object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto>(generatedRemoteObject)), (System.Converter<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto, object>) ((Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto>(adapter)));
		}
		
		public event System.EventHandler<ToolOptionsChangedEventArgs> ToolOptionsChanged
		{
			add
			{
				// The local entry is recorded before the remote registration, and that
				// registration call is passed through Env.SafeInvoke.
				ToolOptionsChangedIToolOptionServiceEventGeneratedRemoteObject eventGeneratedRemoteObject = new ToolOptionsChangedIToolOptionServiceEventGeneratedRemoteObject(this, (System.EventHandler<ToolOptionsChangedEventArgs>) value, _serviceLibrary);
				this._ToolOptionsChangedIToolOptionServiceDictionary.Add((System.EventHandler<ToolOptionsChangedEventArgs>) value, eventGeneratedRemoteObject);
				Env.SafeInvoke(() => _remoteObject.RegisterToolOptionsChangedIToolOptionServiceEvent(eventGeneratedRemoteObject));
			}
			remove
			{
				ToolOptionsChangedIToolOptionServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
				// A handler that was never added finds no entry and returns without contacting the
				// remote side.
				this._ToolOptionsChangedIToolOptionServiceDictionary.TryGetValue((System.EventHandler<ToolOptionsChangedEventArgs>) value, out eventGeneratedRemoteObject);
				if (eventGeneratedRemoteObject == null)
				{
					return;
				}
				// Unregistration goes out first. The local entry is then removed and the wrapper
				// disposed, which clears its handler, so a late Invoke does nothing.
				Env.SafeInvoke(() => _remoteObject.UnregisterToolOptionsChangedIToolOptionServiceEvent(eventGeneratedRemoteObject));
				this._ToolOptionsChangedIToolOptionServiceDictionary.Remove((System.EventHandler<ToolOptionsChangedEventArgs>) value);
				IDisposable toDispose = eventGeneratedRemoteObject;
				if (toDispose != null)
				{
					toDispose.Dispose();
				}
			}
		}
		/// <summary>
		/// Valid only while the remote reference is set; Destroy clears that reference, so the
		/// adapter reports invalid afterwards.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		
		/// <summary>
		/// Releases the ContractHandle and drops the remote reference. Any exception from the
		/// release is ignored, including the case where no handle was taken because the remote
		/// object was null.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (Exception) { /* nothing we can do, it's garbage collected */ }
			_remoteObject = null;
		}
		
		/// <summary>
		/// The finalizer runs the same release, so an adapter whose Destroy is never called still
		/// frees its handle when it is collected.
		/// </summary>
		~IToolOptionServiceGeneratedAdapter()
		{
			Destroy();
		}
	}

	/// <summary>
	/// Stands in for one local handler on the remote side; the remote service object reaches it
	/// through Invoke when the real event fires.
	/// </summary>
	public class ToolOptionsChangedIToolOptionServiceEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
	{
		IToolOptionServiceGeneratedAdapter _wrappedObject;
		Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		System.EventHandler<ToolOptionsChangedEventArgs> _eventHandler;
		public ToolOptionsChangedIToolOptionServiceEventGeneratedRemoteObject(IToolOptionServiceGeneratedAdapter wrappedObject, System.EventHandler<ToolOptionsChangedEventArgs> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._wrappedObject = wrappedObject;
			this._eventHandler = eventHandler;
			this._serviceLibrary = serviceLibrary;
		}
		
		public void Invoke(ToolOptionsChangedEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			// The incoming wrapper is turned back into a ToolOptionsChangedEventArgs adapter, with
			// null staying null, and the handler receives the service adapter as sender.
			ToolOptionsChangedEventArgs eventArgsAdapter =(ToolOptionsChangedEventArgs)ToolOptionsChangedEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
			_eventHandler?.Invoke(_wrappedObject, eventArgsAdapter);
		}
		
		public void Dispose()
		{Dispose(true);GC.SuppressFinalize(this);}
			/// <summary>
			/// Disposing clears the handler and the sender, so Invoke becomes a no-op. It then
			/// withdraws this object as a sponsor from its remoting lease if one exists, ignoring
			/// any failure.
			/// </summary>
			protected virtual void Dispose(bool disposing){if(disposing){_eventHandler = null;_wrappedObject = null;System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();if(lease == null)return;try{lease.Unregister(this);}catch{}}}}

	public class IToolOptionServiceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		Zallevia.ToolOptions.Contract.Interfaces.IToolOptionService _baseObject;
		Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		/// <summary>
		/// Keyed by the event remote object from the adapter side; each value is the event adapter
		/// whose Handler is attached to the real service, so Unregister can detach that same
		/// handler.
		/// </summary>
		readonly System.Collections.Generic.Dictionary<ToolOptionsChangedIToolOptionServiceEventGeneratedRemoteObject, ToolOptionsChangedIToolOptionServiceEventGeneratedAdapter> _ToolOptionsChangedIToolOptionServiceDictionary = new System.Collections.Generic.Dictionary<ToolOptionsChangedIToolOptionServiceEventGeneratedRemoteObject, ToolOptionsChangedIToolOptionServiceEventGeneratedAdapter>();
		public IToolOptionServiceGeneratedRemoteObject(Zallevia.ToolOptions.Contract.Interfaces.IToolOptionService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		/// <summary>
		/// ToList snapshots the service's options at call time, so later changes to the underlying
		/// sequence are not seen through the returned contract.
		/// </summary>
		public System.AddIn.Contract.IListContract<object> GetAllOptions_1447005270()
		{
			return System.AddIn.Pipeline.CollectionAdapters.ToIListContract(_baseObject.GetAllOptions().ToList(), (System.Converter<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto, object>) ((Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto>(realValue)), (System.Converter<object, Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto>) ((System.Object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto>(generatedRemoteObject)));
		}
		
		/// <summary>
		/// Registering the same wrapper twice throws from Dictionary.Add before a second Handler is
		/// attached.
		/// </summary>
		public void RegisterToolOptionsChangedIToolOptionServiceEvent(ToolOptionsChangedIToolOptionServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			ToolOptionsChangedIToolOptionServiceEventGeneratedAdapter adapter = new ToolOptionsChangedIToolOptionServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			this._ToolOptionsChangedIToolOptionServiceDictionary.Add(eventGeneratedRemoteObject, adapter);
			this._baseObject.ToolOptionsChanged += adapter.Handler;
		}
		
		/// <summary>
		/// Unknown wrappers are ignored. Otherwise the Handler is detached, the entry removed and
		/// the event adapter disposed to release its ContractHandle.
		/// </summary>
		public void UnregisterToolOptionsChangedIToolOptionServiceEvent(ToolOptionsChangedIToolOptionServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			ToolOptionsChangedIToolOptionServiceEventGeneratedAdapter adapter;
			this._ToolOptionsChangedIToolOptionServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
			if (adapter == null)
			{
				return;
			}
			// The new delegate made from adapter.Handler compares equal to the attached one
			// because both have the same target and method, so this removes it.
			this._baseObject.ToolOptionsChanged -= adapter.Handler;
			this._ToolOptionsChangedIToolOptionServiceDictionary.Remove(eventGeneratedRemoteObject);
			((IDisposable)adapter).Dispose();
		}
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		/// <summary>
		/// After the base revoke, the lease sponsorship is withdrawn. A non-public instance method
		/// named Cancel is then looked up on the lease object by reflection and called if found;
		/// without a lease, nothing more happens.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
			if(lease == null)return;
			try{lease.Unregister(this);}catch{}
			System.Reflection.MethodInfo cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault((info => info.Name == "Cancel"));
			cancelMethod?.Invoke(lease, null);
		}
	}

	/// <summary>
	/// Presents a remote ToolOptionsChangedEventArgs as the local type, reading ChangedToolOptions
	/// through the remote object.
	/// </summary>
	public class ToolOptionsChangedEventArgsGeneratedAdapter : Zallevia.ToolOptions.Contract.Interfaces.ToolOptionsChangedEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private System.AddIn.Pipeline.ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		ToolOptionsChangedEventArgsGeneratedRemoteObject _remoteObject;
		public ToolOptionsChangedEventArgsGeneratedAdapter(ToolOptionsChangedEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
		}
		
		public override System.Collections.Generic.IEnumerable<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto> ChangedToolOptions
		{
			get
			{
				// Each access builds a new list view over a fresh contract from the remote side.
				return System.AddIn.Pipeline.CollectionAdapters.ToIList(_remoteObject.ChangedToolOptions, (System.Converter<object, Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto>) ((System.Object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto>(generatedRemoteObject)), (System.Converter<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto, object>) ((Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto>(adapter)));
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
				_handle.Dispose();
			}
			catch (Exception) { /* nothing we can do, it's garbage collected */ }
			_remoteObject = null;
		}
		
		~ToolOptionsChangedEventArgsGeneratedAdapter()
		{
			Destroy();
		}
	}

	public class ToolOptionsChangedEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		Zallevia.ToolOptions.Contract.Interfaces.ToolOptionsChangedEventArgs _baseObject;
		Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public ToolOptionsChangedEventArgsGeneratedRemoteObject(Zallevia.ToolOptions.Contract.Interfaces.ToolOptionsChangedEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		public System.AddIn.Contract.IListContract<object> ChangedToolOptions
		{
			get
			{
				// ChangedToolOptions is materialized with ToList on each read, so each caller gets
				// a snapshot converted to remote ToolOptionDto objects.
				return System.AddIn.Pipeline.CollectionAdapters.ToIListContract(_baseObject.ChangedToolOptions.ToList(), (System.Converter<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto, object>) ((Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto realValue) => _serviceLibrary.CreateRemoteObject<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto>(realValue)), (System.Converter<object, Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto>) ((System.Object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.ToolOptions.Contract.Dtos.ToolOptionDto>(generatedRemoteObject)));
			}
		}
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		/// <summary>
		/// Uses the same lease cleanup as IToolOptionServiceGeneratedRemoteObject.OnFinalRevoke.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
			if(lease == null)return;
			try{lease.Unregister(this);}catch{}
			System.Reflection.MethodInfo cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault((info => info.Name == "Cancel"));
			cancelMethod?.Invoke(lease, null);
		}
	}
	/// <summary>
	/// Stores the dispatcher, resolver and view cache, then maps IToolOptionService to its remote
	/// object, adapter and creator types so the library can build both sides for that interface.
	/// </summary>
	public class SpecificServiceTypeLibrary : Zallevia.Plugin.Contract.Services.ServiceTypeLibrary
	{
		public SpecificServiceTypeLibrary(Zallevia.Plugin.Contract.Services.IDispatcherService uiDispatcher, Zallevia.Plugin.Contract.Services.IPipeElementResolver pipeElementResolver, Zallevia.Plugin.Contract.Services.IGlobalViewCache globalViewChache)
		{
			DispatcherService = uiDispatcher;
			PipeElementResolver = pipeElementResolver;
			GlobalViewCache = globalViewChache;
			RegisterType(typeof(Zallevia.ToolOptions.Contract.Interfaces.IToolOptionService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.ToolOptions.Contract.Interfaces.IToolOptionService), typeof(Zallevia.ToolOptions.Contract.Interfaces.IToolOptionServiceGeneratedRemoteObject), typeof(Zallevia.ToolOptions.Contract.Interfaces.IToolOptionServiceGeneratedAdapter), typeof(IToolOptionServiceObjectCreator0)));
		}

		/// <summary>
		/// The argument must be an IListContract&lt;object&gt;, or the cast throws
		/// InvalidCastException; elements convert through the library's
		/// CreateAdapterObject&lt;U&gt; and CreateRemoteObject&lt;U&gt;.
		/// </summary>
		public override object CreateListAdapter<U>(object listContract)
		{
			return System.AddIn.Pipeline.CollectionAdapters.ToIList((System.AddIn.Contract.IListContract<object>)listContract, (System.Converter<object, U>)CreateAdapterObject<U>, (System.Converter<U, object>)CreateRemoteObject<U>);
		}
	}

	public static class IToolOptionServiceObjectCreator0
	{
		/// <summary>
		/// Returns null for null input, for an object that is not an IToolOptionService, or when
		/// the new remote object reports invalid; otherwise it returns the wrapper around the given
		/// service.
		/// </summary>
		public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
			{
				return null;
			}
			Zallevia.ToolOptions.Contract.Interfaces.IToolOptionService baseObject = originalObject as Zallevia.ToolOptions.Contract.Interfaces.IToolOptionService;
			if (baseObject != null)
			{
				Zallevia.ToolOptions.Contract.Interfaces.IToolOptionServiceGeneratedRemoteObject generatedRemoteObject = new Zallevia.ToolOptions.Contract.Interfaces.IToolOptionServiceGeneratedRemoteObject(baseObject, serviceTypeLibrary);
				if (!generatedRemoteObject.IsGeneratedPipeElementValid())
				{
					return null;
				}
				return generatedRemoteObject;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Only an IToolOptionServiceGeneratedRemoteObject is accepted; anything else, including a
		/// plain IToolOptionService, yields null.
		/// </summary>
		public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
			{
				return null;
			}
			Zallevia.ToolOptions.Contract.Interfaces.IToolOptionServiceGeneratedRemoteObject generatedRemoteObject = originalObject as Zallevia.ToolOptions.Contract.Interfaces.IToolOptionServiceGeneratedRemoteObject;
			if (generatedRemoteObject != null)
			{
				Zallevia.ToolOptions.Contract.Interfaces.IToolOptionServiceGeneratedAdapter generatedAdapter = new Zallevia.ToolOptions.Contract.Interfaces.IToolOptionServiceGeneratedAdapter(generatedRemoteObject, serviceTypeLibrary);
				if (!generatedAdapter.IsGeneratedPipeElementValid())
				{
					return null;
				}
				return generatedAdapter;
			}
			else
			{
				return null;
			}
		}

	}

	public static class ToolOptionsChangedEventArgsObjectCreator0
	{
		/// <summary>
		/// ToolOptionsChangedIToolOptionServiceEventGeneratedAdapter.Handler calls this; if it
		/// passes null args, it gets null back, so Invoke receives null.
		/// </summary>
		public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
			{
				return null;
			}
			Zallevia.ToolOptions.Contract.Interfaces.ToolOptionsChangedEventArgs baseObject = originalObject as Zallevia.ToolOptions.Contract.Interfaces.ToolOptionsChangedEventArgs;
			if (baseObject != null)
			{
				Zallevia.ToolOptions.Contract.Interfaces.ToolOptionsChangedEventArgsGeneratedRemoteObject generatedRemoteObject = new Zallevia.ToolOptions.Contract.Interfaces.ToolOptionsChangedEventArgsGeneratedRemoteObject(baseObject, serviceTypeLibrary);
				if (!generatedRemoteObject.IsGeneratedPipeElementValid())
				{
					return null;
				}
				return generatedRemoteObject;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Invoke calls this on the far side; a null or non-wrapper object yields null, so the
		/// handler then receives null args.
		/// </summary>
		public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
			{
				return null;
			}
			Zallevia.ToolOptions.Contract.Interfaces.ToolOptionsChangedEventArgsGeneratedRemoteObject generatedRemoteObject = originalObject as Zallevia.ToolOptions.Contract.Interfaces.ToolOptionsChangedEventArgsGeneratedRemoteObject;
			if (generatedRemoteObject != null)
			{
				Zallevia.ToolOptions.Contract.Interfaces.ToolOptionsChangedEventArgsGeneratedAdapter generatedAdapter = new Zallevia.ToolOptions.Contract.Interfaces.ToolOptionsChangedEventArgsGeneratedAdapter(generatedRemoteObject, serviceTypeLibrary);
				if (!generatedAdapter.IsGeneratedPipeElementValid())
				{
					return null;
				}
				return generatedAdapter;
			}
			else
			{
				return null;
			}
		}

	}
}
