using System;
using System.AddIn;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.ComponentModel;
using System.Runtime.Serialization;
using SWW = System.Windows;
using Zallevia.Plugin.Hosting.HelperClasses;
namespace Zallevia.Plugin.Hosting.HelperClasses
{
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
	/// <summary>
	/// Add-in side view of a remote INotifyPropertyChanged. Each local handler gets its own remote
	/// callback object, and the dictionary maps the handler to that object so remove can unregister
	/// the same instance.
	/// </summary>
	public class INotifyPropertyChangedGeneratedAdapter : INotifyPropertyChanged
	{
		private ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
		private INotifyPropertyChangedGeneratedRemoteObject _remoteObject = null;
		private System.Collections.Generic.Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new System.Collections.Generic.Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
		public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// Holding a ContractHandle keeps the remote contract alive for as long as this adapter
			// is alive. Unlike the other adapters, this constructor does not check for null.
			_handle = new ContractHandle(remoteObject);
		}
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
				{
					return;
				}
				PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
				// A handler that is already subscribed is not added a second time, so each handler
				// is subscribed only once through this adapter.
				_PropertyChangedINotifyPropertyChangedDictionary.Add(value, eventGeneratedRemoteObject);
				_remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
			}
			
			remove
			{
				PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject;
				// A handler that was never added leaves the out value null, so removal quietly
				// does nothing.
				_PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
				if (eventGeneratedRemoteObject == null)
					return;
				
				_remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
				_PropertyChangedINotifyPropertyChangedDictionary.Remove(value);
				// PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject does not
				// implement IDisposable, so this cast yields null and nothing is disposed.
				var disposable = eventGeneratedRemoteObject as System.IDisposable;
				disposable?.Dispose();
			}
		}
	}
#endif
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
	/// <summary>
	/// Callback object passed across the boundary. The remote side calls Invoke, and it forwards
	/// the event to the local handler with the adapter as sender.
	/// </summary>
	public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : ContractBase
	{
		private ContractHandle _handle;
		private readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
		private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly PropertyChangedEventHandler _eventHandler;
		public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		public void Invoke(PropertyChangedEventArgs args)
		{
			_eventHandler(_wrappedObject, args);
		}
	}
#endif
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
	/// <summary>
	/// Host side counterpart. It turns each remote callback object into a local handler attached to
	/// the real object.
	/// </summary>
	public class INotifyPropertyChangedGeneratedRemoteObject : ContractBase
	{
		private INotifyPropertyChanged _baseObject = null;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
		private readonly System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();
		public INotifyPropertyChangedGeneratedRemoteObject(INotifyPropertyChanged baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
		}
		public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			// Keyed by the callback instance, so unregister must pass the exact object that was
			// registered. Registering the same instance twice throws.
			_PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, adapter);
			_baseObject.PropertyChanged += adapter.Handler;
		}
		
		public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapter;
			_PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
			if (adapter == null)
				return;
			
			_baseObject.PropertyChanged -= adapter.Handler;
			_PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
		}
	}
#endif
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
	/// <summary>
	/// Derived class of PropertyChangedEventargs, which can be serialized.
	/// </summary>
	[Serializable()]
	public class SerializeablePropertyChangedEventArgs : PropertyChangedEventArgs, ISerializable
	{
		private readonly string _propertyName;
		/// <summary>
		/// Constructor used by ISerializable deserialization. It chains to the parameterless
		/// constructor so the base class is initialised with a null name.
		/// </summary>
		public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context) : this()
		{
			_propertyName = (string) info.GetValue("props", typeof(string));
		}
		
		public SerializeablePropertyChangedEventArgs() : base((string) null)
		{
		}
		public SerializeablePropertyChangedEventArgs(PropertyChangedEventArgs wrappedEventArgs) : base ((string) null)
		{
			_propertyName = wrappedEventArgs.PropertyName;
		}
		public override string PropertyName
		{
			get
			{
				return _propertyName;
			}
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("props", PropertyName, typeof(string));
		}
	}
#endif
}
namespace Zallevia.Notifications.Contract
{
	using Zallevia.Notifications.Contract;
	using System.Collections.Generic;
	using System.Linq;
	using System;
	using System.AddIn;
	using System.AddIn.Contract;
	using System.AddIn.Pipeline;
	using System.ComponentModel;
	using SWW = System.Windows;
	using Zallevia.Plugin.Hosting.HelperClasses;
	/// <summary>
	/// Wraps a remote INotification. Every member reads through _remoteObject, so after Destroy any
	/// member access throws a NullReferenceException.
	/// </summary>
	public class INotificationGeneratedAdapter : INotification, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
		private INotificationGeneratedRemoteObject _remoteObject = null;
		public INotificationGeneratedAdapter(INotificationGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// A null remote object leaves no handle, and IsGeneratedPipeElementValid then reports
			// false, which the object creator uses to return null.
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
		public System.DateTime Date
		{
			get
			{
				return _remoteObject.Date;
			}
		}
		
		public string CaptionKey
		{
			get
			{
				return _remoteObject.CaptionKey;
			}
		}
		
		public string MessageKey
		{
			get
			{
				return _remoteObject.MessageKey;
			}
		}
		
		public string[] MessageParams
		{
			get
			{
				return _remoteObject.MessageParams;
			}
		}
		
		public IEnumerable<INotificationAction> Actions
		{
			get
			{
				// Each call builds a new list view over the remote list. Items are turned into
				// adapters on read, and items written back are turned into remote objects.
				return CollectionAdapters.ToIList<object, INotificationAction>(_remoteObject.Actions, generatedRemoteObject =>  _serviceLibrary.CreateAdapterObject<INotificationAction>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<INotificationAction>(adapter));
			}
		}
		
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		
		
		/// <summary>
		/// Called from the finalizer as well. Disposing the handle lets the remote object be
		/// revoked. When the handle is null, the exception is swallowed and the reference is still
		/// cleared.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (Exception)
			{
				// ignored
			}
			_remoteObject = null;
		}
		
		~INotificationGeneratedAdapter()
		{
			Destroy();
		}
	}
	public class INotificationGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private INotification _baseObject = null;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public INotificationGeneratedRemoteObject(INotification baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		public System.DateTime Date
		{
			get
			{
				return _baseObject.Date;
			}
		}
		
		public string CaptionKey
		{
			get
			{
				return _baseObject.CaptionKey;
			}
		}
		
		public string MessageKey
		{
			get
			{
				return _baseObject.MessageKey;
			}
		}
		
		public string[] MessageParams
		{
			get
			{
				return _baseObject.MessageParams;
			}
		}
		
		public IListContract<object> Actions
		{
			get
			{
				// Takes a snapshot of the actions with ToList at the time of the call. Later
				// changes to the source are not seen by the returned contract. A null Actions
				// throws here.
				return CollectionAdapters.ToIListContract<INotificationAction, object>(_baseObject.Actions.ToList(), realValue => _serviceLibrary.CreateRemoteObject<INotificationAction>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<INotificationAction>(generatedRemoteObject));
			}
		}
		
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}
		/// <summary>
		/// Runs when the last contract handle on this object has been revoked. It unregisters the
		/// object from its remoting lease and then cancels the lease, so the lifetime service stops
		/// tracking it.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lease == null)
				return;
			
			// Unregister can throw once the lease has expired or the remoting channel is gone.
			// Failures here are swallowed so that cleanup still reaches the lease cancel step.
			try
			{
				lease.Unregister(this);
			}
			catch
			{
				
			}
			// Releases the lease through its non-public Cancel method, found by name with
			// reflection. If the method is missing, cancel is null and nothing further is done.
			var cancel = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
			cancel?.Invoke(lease, null);
		}
	}
	public class INotificationActionGeneratedAdapter : INotificationAction, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
		private INotificationActionGeneratedRemoteObject _remoteObject = null;
		public INotificationActionGeneratedAdapter(INotificationActionGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
		public void DoAction()
		{
			// The numeric suffix in the remote method name must match the name on
			// INotificationActionGeneratedRemoteObject, because the two are paired by name.
			_remoteObject.DoAction_322413680();
		}
		
		public string Name
		{
			get
			{
				return _remoteObject.Name;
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
			catch (Exception)
			{
				// ignored
			}
			_remoteObject = null;
		}
		
		~INotificationActionGeneratedAdapter()
		{
			Destroy();
		}
	}
	public class INotificationActionGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private INotificationAction _baseObject = null;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public INotificationActionGeneratedRemoteObject(INotificationAction baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		public void DoAction_322413680()
		{
			_baseObject.DoAction();
		}
		
		public string Name
		{
			get
			{
				return _baseObject.Name;
			}
		}
		
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lease == null)
				return;
			
			try
			{
				lease.Unregister(this);
			}
			catch
			{
				
			}
			// Same lease cancel as in INotificationGeneratedRemoteObject: a non-public method
			// named Cancel, invoked only when it is found.
			var cancel = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
			cancel?.Invoke(lease, null);
		}
	}
	/// <summary>
	/// Host side handler attached to the real NotificationDeleted event. It forwards the string
	/// argument to the add-in's callback object and drops the sender.
	/// </summary>
	public class NotificationDeletedINotificationServiceEventGeneratedAdapter
	{
		private readonly NotificationDeletedINotificationServiceEventGeneratedRemoteObject _wrappedObject;
		private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private ContractHandle _handle;
		public NotificationDeletedINotificationServiceEventGeneratedAdapter(NotificationDeletedINotificationServiceEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			{
				_handle = new ContractHandle(wrappedObject);
			}
		}
		
		public void Handler(Object sender, System.String args)
		{
			_wrappedObject.Invoke(args);
		}
	}
	public class INotificationServiceGeneratedAdapter : INotificationService, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
		private INotificationServiceGeneratedRemoteObject _remoteObject = null;
		private System.Collections.Generic.Dictionary<System.EventHandler<System.String>, NotificationDeletedINotificationServiceEventGeneratedRemoteObject> _NotificationDeletedINotificationServiceDictionary = new System.Collections.Generic.Dictionary<EventHandler<System.String>, NotificationDeletedINotificationServiceEventGeneratedRemoteObject>();
		public INotificationServiceGeneratedAdapter(INotificationServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
		public void AddNotification(INotification notification)
		{
			// A notification from the add-in is wrapped in a remote object before it crosses the
			// boundary. A null notification, or one that fails validation, is passed as null.
			_remoteObject.AddNotification_1192556364(notification != null ? INotificationObjectCreator0.CreateGeneratedRemoteObject(notification, _serviceLibrary) : null);
		}
		
		public void DeleteNotification(System.String hashCode)
		{
			_remoteObject.DeleteNotification_2125799073(hashCode);
		}
		
		/// <summary>
		/// Disposes the host service itself through the remote call, not just this adapter.
		/// </summary>
		public void Dispose()
		{
			_remoteObject.Dispose_56182074();
			
		}
		
		public event System.EventHandler<System.String> NotificationDeleted
		{
			add
			{
				if (_NotificationDeletedINotificationServiceDictionary.ContainsKey(value))
				{
					return;
				}
				NotificationDeletedINotificationServiceEventGeneratedRemoteObject eventGeneratedRemoteObject = new NotificationDeletedINotificationServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
				// A handler delegate that is already subscribed is not added a second time.
				_NotificationDeletedINotificationServiceDictionary.Add(value, eventGeneratedRemoteObject);
				// Registration with the remote side goes through Env.SafeInvoke. The handler is
				// stored in the local dictionary first, so it stays recorded and removable even if
				// the remote call does not complete.
				Env.SafeInvoke(() => _remoteObject.RegisterNotificationDeletedINotificationServiceEvent(eventGeneratedRemoteObject));
			}
			
			remove
			{
				NotificationDeletedINotificationServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
				_NotificationDeletedINotificationServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
				if (eventGeneratedRemoteObject == null)
					return;
				
				// The local entry is removed and disposed after the remote unregister attempt,
				// whatever the outcome of the remote call.
				Env.SafeInvoke(() => _remoteObject.UnregisterNotificationDeletedINotificationServiceEvent(eventGeneratedRemoteObject));
				_NotificationDeletedINotificationServiceDictionary.Remove(value);
				var disposable = eventGeneratedRemoteObject;
				disposable?.Dispose();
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
			catch (Exception)
			{
				// ignored
			}
			_remoteObject = null;
		}
		
		~INotificationServiceGeneratedAdapter()
		{
			Destroy();
		}
	}
	public class NotificationDeletedINotificationServiceEventGeneratedRemoteObject : ContractBase, System.IDisposable
	{
		private INotificationServiceGeneratedAdapter _wrappedObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private EventHandler<System.String> _eventHandler;
		public NotificationDeletedINotificationServiceEventGeneratedRemoteObject(INotificationServiceGeneratedAdapter wrappedObject, EventHandler<System.String> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		public void Invoke(System.String args)
		{
			// The handler may already be null after Dispose. The null-conditional keeps a late
			// remote callback from throwing.
			_eventHandler?.Invoke(_wrappedObject, args);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Only the disposing path clears state. Nulling the handler makes any later Invoke a no-op
		/// instead of calling into a released subscriber.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
				return;
			
			_eventHandler = null;
			_wrappedObject = null;
			// The lease is unregistered here but not cancelled, unlike the OnFinalRevoke paths.
			// Unregister failures are ignored.
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lease == null)
				return;
			
			try
			{
				lease.Unregister(this);
			}
			catch
			{
				
			}
		}
	}
	public class INotificationServiceGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private INotificationService _baseObject = null;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		private readonly System.Collections.Generic.Dictionary<NotificationDeletedINotificationServiceEventGeneratedRemoteObject, NotificationDeletedINotificationServiceEventGeneratedAdapter> _NotificationDeletedINotificationServiceDictionary = new System.Collections.Generic.Dictionary<NotificationDeletedINotificationServiceEventGeneratedRemoteObject, NotificationDeletedINotificationServiceEventGeneratedAdapter>();
		public INotificationServiceGeneratedRemoteObject(INotificationService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		public void AddNotification_1192556364(object notification)
		{
			// Rebuilds a local INotification adapter from the remote object. Anything that is not
			// an INotificationGeneratedRemoteObject ends up as null.
			_baseObject.AddNotification(notification != null ? (INotification) INotificationObjectCreator0.CreateGeneratedAdapter(notification, _serviceLibrary) : null);
		}
		
		public void DeleteNotification_2125799073(System.String hashCode)
		{
			_baseObject.DeleteNotification(hashCode);
		}
		
		/// <summary>
		/// Throws InvalidCastException when the wrapped service does not implement IDisposable.
		/// </summary>
		public void Dispose_56182074()
		{
			((System.IDisposable) _baseObject).Dispose();
		}
		
		public void RegisterNotificationDeletedINotificationServiceEvent(NotificationDeletedINotificationServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			NotificationDeletedINotificationServiceEventGeneratedAdapter adapter = new NotificationDeletedINotificationServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			_NotificationDeletedINotificationServiceDictionary.Add(eventGeneratedRemoteObject, adapter);
			_baseObject.NotificationDeleted += adapter.Handler;
		}
		
		public void UnregisterNotificationDeletedINotificationServiceEvent(NotificationDeletedINotificationServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			NotificationDeletedINotificationServiceEventGeneratedAdapter adapter;
			_NotificationDeletedINotificationServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
			if (adapter == null)
				return;
			
			_baseObject.NotificationDeleted -= adapter.Handler;
			_NotificationDeletedINotificationServiceDictionary.Remove(eventGeneratedRemoteObject);
		}
		
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lease == null)
				return;
			
			try
			{
				lease.Unregister(this);
			}
			catch
			{
				
			}
			// Same lease cancel as the other remote objects, done after Unregister whether or not
			// Unregister threw.
			var cancel = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
			cancel?.Invoke(lease, null);
		}
	}
	/// <summary>
	/// Maps each contract interface to its remote object, adapter and creator types. The
	/// dispatcher, resolver and view cache are stored before the registrations are made.
	/// </summary>
	public class SpecificServiceTypeLibrary : Zallevia.Plugin.Contract.Services.ServiceTypeLibrary
	{
		public SpecificServiceTypeLibrary
		(
			Zallevia.Plugin.Contract.Services.IDispatcherService uiDispatcher,
			Zallevia.Plugin.Contract.Services.IPipeElementResolver pipeElementResolver,
			Zallevia.Plugin.Contract.Services.IGlobalViewCache globalViewChache
		)
		{
			DispatcherService = uiDispatcher;
			PipeElementResolver = pipeElementResolver;
			// GlobalViewCache is static, so every new library instance replaces the cache for all
			// libraries.
			Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache = globalViewChache;
			RegisterType(
				typeof(Zallevia.Notifications.Contract.INotification),
				new Zallevia.Plugin.Contract.Services.PipeElementsMapper(
					typeof(Zallevia.Notifications.Contract.INotification),
					typeof(Zallevia.Notifications.Contract.INotificationGeneratedRemoteObject),
					typeof(Zallevia.Notifications.Contract.INotificationGeneratedAdapter),
					typeof(Zallevia.Notifications.Contract.INotificationObjectCreator0)
				)
			);
			RegisterType(
				typeof(Zallevia.Notifications.Contract.INotificationAction),
				new Zallevia.Plugin.Contract.Services.PipeElementsMapper(
					typeof(Zallevia.Notifications.Contract.INotificationAction),
					typeof(Zallevia.Notifications.Contract.INotificationActionGeneratedRemoteObject),
					typeof(Zallevia.Notifications.Contract.INotificationActionGeneratedAdapter),
					typeof(Zallevia.Notifications.Contract.INotificationActionObjectCreator0)
				)
			);
			RegisterType(
				typeof(Zallevia.Notifications.Contract.INotificationService),
				new Zallevia.Plugin.Contract.Services.PipeElementsMapper(
					typeof(Zallevia.Notifications.Contract.INotificationService),
					typeof(Zallevia.Notifications.Contract.INotificationServiceGeneratedRemoteObject),
					typeof(Zallevia.Notifications.Contract.INotificationServiceGeneratedAdapter),
					typeof(Zallevia.Notifications.Contract.INotificationServiceObjectCreator0)
				)
			);
		}
		public override object CreateListAdapter<U>(object listContract)
		{
			return CollectionAdapters.ToIList<object, U>((IListContract<Object>)listContract, CreateAdapterObject<U>, CreateRemoteObject<U>);
		}
	}
	public static class INotificationObjectCreator0
	{
		public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			// Returns null for null input, for objects that are not INotification, and for results
			// that fail validation, so callers get either a usable remote object or null.
			if (originalObject == null)
				return null;
			if (originalObject is INotification originalObjectAsT) {
				var result = new INotificationGeneratedRemoteObject(originalObjectAsT, serviceTypeLibrary);
				return !result.IsGeneratedPipeElementValid() ? null : result;
			}
			return null;
		}
		public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
				return null;
			// Only remote objects created by this pipeline are accepted. Any other object yields
			// null rather than an exception.
			if (originalObject is INotificationGeneratedRemoteObject originalObjectAsGeneratedRemoteObject) {
				var result = new INotificationGeneratedAdapter(originalObjectAsGeneratedRemoteObject, serviceTypeLibrary);
				return !result.IsGeneratedPipeElementValid() ? null : result;
			}
			return null;
		}
	}
	public static class INotificationActionObjectCreator0
	{
		public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
				return null;
			if (originalObject is INotificationAction originalObjectAsT) {
				var result = new INotificationActionGeneratedRemoteObject(originalObjectAsT, serviceTypeLibrary);
				return !result.IsGeneratedPipeElementValid() ? null : result;
			}
			return null;
		}
		public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
				return null;
			if (originalObject is INotificationActionGeneratedRemoteObject originalObjectAsGeneratedRemoteObject) {
				var result = new INotificationActionGeneratedAdapter(originalObjectAsGeneratedRemoteObject, serviceTypeLibrary);
				return !result.IsGeneratedPipeElementValid() ? null : result;
			}
			return null;
		}
	}
	public static class INotificationServiceObjectCreator0
	{
		public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
				return null;
			if (originalObject is INotificationService originalObjectAsT) {
				var result = new INotificationServiceGeneratedRemoteObject(originalObjectAsT, serviceTypeLibrary);
				return !result.IsGeneratedPipeElementValid() ? null : result;
			}
			return null;
		}
		public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			if (originalObject == null)
				return null;
			if (originalObject is INotificationServiceGeneratedRemoteObject originalObjectAsGeneratedRemoteObject) {
				var result = new INotificationServiceGeneratedAdapter(originalObjectAsGeneratedRemoteObject, serviceTypeLibrary);
				return !result.IsGeneratedPipeElementValid() ? null : result;
			}
			return null;
		}
	}
}
