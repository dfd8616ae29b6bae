using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Windows;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.Collections.Generic;
namespace Zallevia.ComponentData.Contract
{
	/// <summary>
	/// Host-side view of an IEngineeringAttribute held by
	/// IEngineeringAttributeGeneratedRemoteObject. No state is cached here; each property read or
	/// write is one call across the boundary, and the ContractHandle in _handle holds a lifetime
	/// token on the remote object until Destroy disposes it.
	/// </summary>
	public class IEngineeringAttributeGeneratedAdapter : IEngineeringAttribute, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IEngineeringAttributeGeneratedRemoteObject _remoteObject;
		/// <summary>
		/// Maps each subscribed handler to the event remote object registered for it, so remove can
		/// hand the remote side the same object it was given on add. Keys compare by delegate
		/// equality, so an equal handler added twice maps to one entry.
		/// </summary>
		private System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIEngineeringAttributeEventGeneratedRemoteObject> _PropertyChangedIEngineeringAttributeDictionary = new Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIEngineeringAttributeEventGeneratedRemoteObject>();
		/// <summary>
		/// A null remoteObject leaves _handle null as well; IsGeneratedPipeElementValid then
		/// reports false, and Destroy's dispose call fails inside its try block and the exception
		/// is swallowed.
		/// </summary>
		public IEngineeringAttributeGeneratedAdapter(IEngineeringAttributeGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
		/// <summary>
		/// FrameworkElement values cannot cross as objects, so the remote side returns an
		/// INativeHandleContract for them, which is turned back into an element here; every other
		/// TValue is wrapped by CreateAdapterObject.
		/// </summary>
		public TValue GetValue<TValue>()
		{
			// The test is an exact type match, so asking for a subclass such as a specific control
			// type takes the general CreateAdapterObject path instead.
			if (typeof(TValue) == typeof(System.Windows.FrameworkElement)) 
			{
				// The double cast through object is needed because the compiler cannot convert
				// FrameworkElement to an open TValue directly; the lambda is only the conversion
				// handed to GlobalViewCache for building the view.
				return (TValue)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, INativeHandleContract>((INativeHandleContract)_remoteObject.GetValue_2070861664<TValue>(),c=>FrameworkElementAdapters.ContractToViewAdapter(c));
			}
			return _serviceLibrary.CreateAdapterObject<TValue>(_remoteObject.GetValue_2070861664<TValue>());
		}
		
		/// <summary>
		/// The value is turned into its remote representation before it crosses, and the remote
		/// side's SetValue_231633210 turns it back with CreateAdapterObject, so both ends work with
		/// their own view types.
		/// </summary>
		public void SetValue<TValue>(TValue value)
		{
			_remoteObject.SetValue_231633210<TValue>(_serviceLibrary.CreateRemoteObject<TValue>(value));
		}
		
		/// <summary>
		/// ParameterData is passed through without any adapter wrapping, unlike GetValue and
		/// SetValue.
		/// </summary>
		public ParameterData ExportData()
		{
			return _remoteObject.ExportData_1400464342();
		}
		public void ImportData(ParameterData data)
		{
			_remoteObject.ImportData_1863115231(data);
		}
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add 
			{ 
				// A handler that is already registered is ignored, so each handler is attached on
				// the far side at most once however often it is added.
				if (_PropertyChangedIEngineeringAttributeDictionary.ContainsKey(value))
				{
					return;
				}
				PropertyChangedIEngineeringAttributeEventGeneratedRemoteObject eventGeneratedRemoteObject = new PropertyChangedIEngineeringAttributeEventGeneratedRemoteObject (this,  value, _serviceLibrary);
				// The entry is stored before the remote registration. If the same handler is added
				// twice, the second add is ignored and nothing is registered remotely a second
				// time.
				_PropertyChangedIEngineeringAttributeDictionary.Add(value, eventGeneratedRemoteObject);
				Env.SafeInvoke(()=> _remoteObject.RegisterPropertyChangedIEngineeringAttributeEvent(eventGeneratedRemoteObject));
			}
			remove 
			{
				// TryGetValue leaves the variable null for an unknown handler, so removing a
				// handler that was never added, or was already removed, does nothing.
				PropertyChangedIEngineeringAttributeEventGeneratedRemoteObject eventGeneratedRemoteObject;
				_PropertyChangedIEngineeringAttributeDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
				if (eventGeneratedRemoteObject == null)
				{
					return;
				}
				// Order matters: the remote side detaches first while the event object is still
				// usable, then the local entry is dropped, and only then is the object disposed,
				// which clears its handler and drops its lease sponsorship.
				Env.SafeInvoke(()=> _remoteObject.UnregisterPropertyChangedIEngineeringAttributeEvent(eventGeneratedRemoteObject));
				_PropertyChangedIEngineeringAttributeDictionary.Remove(value);
				(eventGeneratedRemoteObject as IDisposable)?.Dispose();
			}
		}
		/// <summary>
		/// These simple properties forward straight to the remote object with no conversion,
		/// because Guid, string and string[] cross the boundary as values.
		/// </summary>
		public System.Guid Id { get { return _remoteObject.Id; } set { _remoteObject.Id = value; } }
		
		public string Description { get { return _remoteObject.Description; } set { _remoteObject.Description = value; } }
		
		public string Unit { get { return _remoteObject.Unit; } set { _remoteObject.Unit = value; } }
		
		public string DefaultValue { get { return _remoteObject.DefaultValue; } set { _remoteObject.DefaultValue = value; } }
		
		public string DataType { get { return _remoteObject.DataType; } set { _remoteObject.DataType = value; } }
		
		public string[] SemanticReferences { get { return _remoteObject.SemanticReferences; } set { _remoteObject.SemanticReferences = value; } }
		
		public string Value { get { return _remoteObject.Value; } set { _remoteObject.Value = value; } }
		
		/// <summary>
		/// The remote side returns the parameter set as a plain object, and
		/// IParameterSetObjectCreator0 turns it into an IParameterSet view on every read.
		/// </summary>
		public global::Zallevia.ComponentData.Contract.IParameterSet ParentParameterSet
		{
			get
			{
				return (global::Zallevia.ComponentData.Contract.IParameterSet)IParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.ParentParameterSet, _serviceLibrary);
			}
		}
		/// <summary>
		/// Read-only here because the remote object exposes Name only as a getter.
		/// </summary>
		public System.String Name
		{
			get
			{
				return _remoteObject.Name;
			}
		}
		public Zallevia.ComponentData.Contract.ParameterAttributes Attributes
		{
			get
			{
				return _remoteObject.Attributes;
			}
			set
			{
				_remoteObject.Attributes = value;
			}
		}
		public System.Boolean HasChildren
		{
			get
			{
				return _remoteObject.HasChildren;
			}
		}
		/// <summary>
		/// Converted exactly like ParentParameterSet, through the same creator, on each read.
		/// </summary>
		public global::Zallevia.ComponentData.Contract.IParameterSet Children
		{
			get
			{
				return (global::Zallevia.ComponentData.Contract.IParameterSet)IParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.Children, _serviceLibrary);
			}
		}
		/// <summary>
		/// True until Destroy clears _remoteObject, and false from the start if the adapter was
		/// built with a null remote object.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		/// <summary>
		/// Disposing the handle revokes the lifetime token taken in the constructor. Exceptions are
		/// swallowed so a call from the finalizer cannot throw; after Destroy, any forwarding
		/// member throws NullReferenceException because _remoteObject is null.
		/// </summary>
		public void Destroy()
		{
			try{
				_handle.Dispose();
			}catch(System.Exception){
			}
			_remoteObject = null;
		}
		/// <summary>
		/// Runs Destroy on finalization, so the lifetime token is released even when no caller
		/// invokes Destroy.
		/// </summary>
		~IEngineeringAttributeGeneratedAdapter ()
		{
			Destroy();
		}
		
	}
	
	/// <summary>
	/// Callback object created on the adapter side and passed across as a contract; the remote side
	/// calls Invoke when the base object raises PropertyChanged, and the stored handler runs with
	/// the adapter as sender, so subscribers see the host-side view rather than the far-side
	/// object.
	/// </summary>
	public class PropertyChangedIEngineeringAttributeEventGeneratedRemoteObject : ContractBase, System.IDisposable
	{
		private IEngineeringAttributeGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private System.ComponentModel.PropertyChangedEventHandler _eventHandler;
		public PropertyChangedIEngineeringAttributeEventGeneratedRemoteObject(IEngineeringAttributeGeneratedAdapter wrappedObject,  System.ComponentModel.PropertyChangedEventHandler eventHandler,  ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		public void Invoke (System.ComponentModel.PropertyChangedEventArgs args)
		{
			// After Dispose has nulled _eventHandler, the null-conditional call makes a late
			// Invoke a no-op.
			_eventHandler?.Invoke(_wrappedObject,args);
		}
		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Nothing here is released when disposing is false, and the class defines no
			// finalizer, so the shown code only reaches this method through Dispose().
			if (disposing)
			{
				_eventHandler = null;
				_wrappedObject = null;
				// GetLifetimeService returns null when no lease was ever created for this object,
				// and in that case there is no sponsorship to undo.
				System.Runtime.Remoting.Lifetime.ILease leaser = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
				if (leaser == null)
				{
					return;
				}
				try
				{
					// ContractBase is the sponsor of its own lease; unregistering lets the lease
					// lapse instead of being renewed, and failures are ignored because the lease
					// may already be gone.
					leaser.Unregister((System.Runtime.Remoting.Lifetime.ISponsor)this);
				}
				catch
				{
				}
			}
		}
	}

	/// <summary>
	/// Far-side partner of IEngineeringAttributeGeneratedAdapter: it holds the real
	/// IEngineeringAttribute and exposes every member under contract-friendly names, returning
	/// interface-typed values as plain objects.
	/// </summary>
	public class IEngineeringAttributeGeneratedRemoteObject
		: ContractBase, IGeneratedTypesBase
	{
		private IEngineeringAttribute _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		public IEngineeringAttributeGeneratedRemoteObject(IEngineeringAttribute baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		/// <summary>
		/// Maps each incoming event remote object to the event adapter created for it, so
		/// unregistering can detach the same Handler delegate that was attached to the base object.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<PropertyChangedIEngineeringAttributeEventGeneratedRemoteObject, PropertyChangedIEngineeringAttributeEventGeneratedAdapter> _PropertyChangedIEngineeringAttributeDictionary = new Dictionary<PropertyChangedIEngineeringAttributeEventGeneratedRemoteObject, PropertyChangedIEngineeringAttributeEventGeneratedAdapter>();
		public object GetValue_2070861664<TValue>()
		{
			if (typeof(TValue) == typeof(System.Windows.FrameworkElement)) 
			{
				// WPF elements are bound to the thread that owns them, so the view-to-contract
				// conversion is run through Env.InvokeUi on the element's own Dispatcher, and the
				// resulting contract is wrapped in NativeHandleContractWrapper before
				// GlobalViewCache hands it back.
				return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)_baseObject.GetValue<TValue>(),c=>new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher,()=>FrameworkElementAdapters.ViewToContractAdapter(c))));
			}
			return _serviceLibrary.CreateRemoteObject<TValue>(_baseObject.GetValue<TValue>());
		}
		
		/// <summary>
		/// Receives the remote representation made by the adapter's SetValue and converts it back
		/// to a TValue before handing it to the base object.
		/// </summary>
		public void SetValue_231633210<TValue>(object value)
		{
			_baseObject.SetValue<TValue>(_serviceLibrary.CreateAdapterObject<TValue>(value));
		}
		
		public ParameterData ExportData_1400464342()
		{
			return _baseObject.ExportData();
		}
		public void ImportData_1863115231(ParameterData data)
		{
			_baseObject.ImportData(data);
		}
		/// <summary>
		/// Dictionary.Add throws ArgumentException if this event object is already registered; the
		/// adapter's duplicate check keeps the same handler from arriving twice.
		/// </summary>
		public void RegisterPropertyChangedIEngineeringAttributeEvent(PropertyChangedIEngineeringAttributeEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			PropertyChangedIEngineeringAttributeEventGeneratedAdapter r = new PropertyChangedIEngineeringAttributeEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			_PropertyChangedIEngineeringAttributeDictionary.Add(eventGeneratedRemoteObject, r);
			// The event adapter is subscribed after the dictionary entry exists, so a matching
			// unregister can always find it.
			_baseObject.PropertyChanged += r.Handler;
		}
		/// <summary>
		/// An event object that was never registered leaves r null, and the call returns without
		/// touching the base object.
		/// </summary>
		public void UnregisterPropertyChangedIEngineeringAttributeEvent(PropertyChangedIEngineeringAttributeEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			PropertyChangedIEngineeringAttributeEventGeneratedAdapter r;
			_PropertyChangedIEngineeringAttributeDictionary.TryGetValue(eventGeneratedRemoteObject, out r);
			if (r == null)
			{
				return;
			}
			// Detaching uses the exact Handler instance stored at registration; a new delegate
			// would not remove the original subscription.
			_baseObject.PropertyChanged -= r.Handler;
			_PropertyChangedIEngineeringAttributeDictionary.Remove(eventGeneratedRemoteObject);
		}
		
		public System.Guid Id 
		{ 
			get
			{
				return _baseObject.Id;
			}
			set
			{
				 _baseObject.Id = value; 
			}
		}
		
		public string Description 
		{ 
			get
			{
				return _baseObject.Description;
			}
			set
			{
				 _baseObject.Description = value; 
			}
		}
		
		public string Unit 
		{ 
			get
			{
				return _baseObject.Unit;
			}
			set
			{
				 _baseObject.Unit = value; 
			}
		}
		
		public string DefaultValue 
		{ 
			get
			{
				return _baseObject.DefaultValue;
			}
			set
			{
				 _baseObject.DefaultValue = value; 
			}
		}
		
		public string DataType 
		{ 
			get
			{
				return _baseObject.DataType;
			}
			set
			{
				 _baseObject.DataType = value; 
			}
		}
		
		public string[] SemanticReferences 
		{ 
			get
			{
				return _baseObject.SemanticReferences;
			}
			set
			{
				 // The incoming array is copied with ToArray so the base object does not share the
				 // caller's array, and null stays null; the getter returns the base object's array
				 // without copying.
				 _baseObject.SemanticReferences = value != null ? value.ToArray() : null; 
			}
		}
		
		public string Value 
		{ 
			get
			{
				return _baseObject.Value;
			}
			set
			{
				 _baseObject.Value = value; 
			}
		}
		
		/// <summary>
		/// Returned as object because the contract side carries no view types; the adapter casts
		/// the converted result back to IParameterSet.
		/// </summary>
		public object ParentParameterSet
		{
			get
			{
				return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ParentParameterSet,_serviceLibrary);
			}
		}
		public System.String Name
		{
			get
			{
				return _baseObject.Name;
			}
		}
		public Zallevia.ComponentData.Contract.ParameterAttributes Attributes
		{
			get
			{
				return _baseObject.Attributes;
			}
			set
			{
				_baseObject.Attributes = value;
			}
		}
		public System.Boolean HasChildren
		{
			get
			{
				return _baseObject.HasChildren;
			}
		}
		public object Children
		{
			get
			{
				return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Children,_serviceLibrary);
			}
		}
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}
		/// <summary>
		/// Called by ContractBase once the last lifetime token is revoked. The object drops itself
		/// as a sponsor of its lease and then calls the lease's non-public Cancel method through
		/// reflection, so the remoting lease ends at once rather than at its timeout.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			System.Runtime.Remoting.Lifetime.ILease leaser=(System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
			if(leaser==null)
			{
				return;
			}
			try
			{
				leaser.Unregister(this);
			}
			catch
			{
			}
			// The search takes the first non-public instance method named Cancel on the lease's
			// runtime type; if none exists, the null-conditional below skips the call.
			MethodInfo cancelMethod=leaser.GetType().GetMethods(BindingFlags.Instance|BindingFlags.NonPublic).FirstOrDefault(info=>info.Name=="Cancel");
			cancelMethod?.Invoke(leaser,null);
		}
	}
	/// <summary>
	/// Host-side view of an IEngineeringComponent, built like the attribute adapter, except that
	/// events are exposed as IEventSource properties rather than event accessors, so no
	/// subscription bookkeeping is kept here.
	/// </summary>
	public class IEngineeringComponentGeneratedAdapter : IEngineeringComponent, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IEngineeringComponentGeneratedRemoteObject _remoteObject;
		public IEngineeringComponentGeneratedAdapter(IEngineeringComponentGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
		
		/// <summary>
		/// The nullable Guid crosses as a value; what a null id means is decided by the base
		/// object.
		/// </summary>
		public void AssignProduct(System.Nullable<System.Guid> id)
		{
			_remoteObject.AssignProduct_1242029138(id);
		}
		
		public EngineeringComponentData ExportData()
		{
			return _remoteObject.ExportData_1779975455();
		}
		public void ImportData(EngineeringComponentData data)
		{
			_remoteObject.ImportData_2123729322(data);
		}
		/// <summary>
		/// SuspendEvents and ResumeEvents are forwarded one to one; pairing them is up to the
		/// caller, and EventsSuspended reads the far side's state.
		/// </summary>
		public void SuspendEvents()
		{
			_remoteObject.SuspendEvents_2126954578();
		}
		public void ResumeEvents()
		{
			_remoteObject.ResumeEvents_1366330371();
		}
		/// <summary>
		/// The string arrays are passed both ways without conversion or copying at this layer.
		/// </summary>
		public string[] RaiseNotify(string[] args)
		{
			return _remoteObject.RaiseNotify_1177085526(args);
		}
		public global::Zallevia.ComponentData.Contract.IEngineeringComponentList ParentCollection
		{
			get
			{
				// Each list, component, product, connector and connection property is converted
				// from the remote object's plain object by the matching ObjectCreator helper on
				// every read.
				return (global::Zallevia.ComponentData.Contract.IEngineeringComponentList)IEngineeringComponentListObjectCreator0.CreateGeneratedAdapter(_remoteObject.ParentCollection, _serviceLibrary);
			}
		}
		/// <summary>
		/// LocalizedString values cross directly, with no adapter wrapping.
		/// </summary>
		public Zallevia.Common.Contract.LocalizedString Name { get { return _remoteObject.Name; } set { _remoteObject.Name = value; } }
		
		public Zallevia.Common.Contract.LocalizedString Description { get { return _remoteObject.Description; } set { _remoteObject.Description = value; } }
		
		public System.String IconMarkup
		{
			get
			{
				return _remoteObject.IconMarkup;
			}
			set
			{
				_remoteObject.IconMarkup = value;
			}
		}
		public global::Zallevia.ComponentData.Contract.IComponent Component
		{
			get
			{
				return (global::Zallevia.ComponentData.Contract.IComponent)IComponentObjectCreator0.CreateGeneratedAdapter(_remoteObject.Component, _serviceLibrary);
			}
		}
		public global::Zallevia.ComponentData.Contract.IEngineeringProduct Product
		{
			get
			{
				return (global::Zallevia.ComponentData.Contract.IEngineeringProduct)IEngineeringProductObjectCreator0.CreateGeneratedAdapter(_remoteObject.Product, _serviceLibrary);
			}
		}
		public System.Boolean HasConnectors
		{
			get
			{
				return _remoteObject.HasConnectors;
			}
		}
		public System.Boolean HasConnections
		{
			get
			{
				return _remoteObject.HasConnections;
			}
		}
		public global::Zallevia.ComponentData.Contract.IConnectorList Connectors
		{
			get
			{
				return (global::Zallevia.ComponentData.Contract.IConnectorList)IConnectorListObjectCreator0.CreateGeneratedAdapter(_remoteObject.Connectors, _serviceLibrary);
			}
		}
		public global::Zallevia.ComponentData.Contract.IConnectionList Connections
		{
			get
			{
				return (global::Zallevia.ComponentData.Contract.IConnectionList)IConnectionListObjectCreator0.CreateGeneratedAdapter(_remoteObject.Connections, _serviceLibrary);
			}
		}
		public System.Boolean HasChildren
		{
			get
			{
				return _remoteObject.HasChildren;
			}
		}
		public global::Zallevia.ComponentData.Contract.IEngineeringComponentList Children
		{
			get
			{
				return (global::Zallevia.ComponentData.Contract.IEngineeringComponentList)IEngineeringComponentListObjectCreator0.CreateGeneratedAdapter(_remoteObject.Children, _serviceLibrary);
			}
		}
		public global::Zallevia.ComponentData.Contract.IParameterSet ParameterSet
		{
			get
			{
				return (global::Zallevia.ComponentData.Contract.IParameterSet)IParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.ParameterSet, _serviceLibrary);
			}
		}
		public System.Int32 Index
		{
			get
			{
				return _remoteObject.Index;
			}
		}
		public System.Guid Id
		{
			get
			{
				return _remoteObject.Id;
			}
		}
		public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemBase, System.String> PropertyChanged
		{
			get
			{
				// The event source comes back as a plain object, and IEventSourceObjectCreator2
				// builds a typed IEventSource view for the given sender and argument types on
				// every read.
				return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemBase, System.String>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IItemBase, System.String>(_remoteObject.PropertyChanged, _serviceLibrary);
			}
		}
		public System.Boolean EventsSuspended
		{
			get
			{
				return _remoteObject.EventsSuspended;
			}
		}
		public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemBase, System.Boolean> EventControlChanged
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemBase, System.Boolean>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IItemBase, System.Boolean>(_remoteObject.EventControlChanged, _serviceLibrary);
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IEngineeringComponent, Zallevia.ComponentData.Contract.INotifyEventArgs> Notify
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IEngineeringComponent, Zallevia.ComponentData.Contract.INotifyEventArgs>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IEngineeringComponent, Zallevia.ComponentData.Contract.INotifyEventArgs>(_remoteObject.Notify, _serviceLibrary);
			}
		}
		
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		/// <summary>
		/// Same teardown as the attribute adapter: revoke the lifetime token, swallow failures, and
		/// clear _remoteObject so IsGeneratedPipeElementValid turns false.
		/// </summary>
		public void Destroy()
		{
			try{
				_handle.Dispose();
			}catch(System.Exception){
			}
			_remoteObject = null;
		}
		~IEngineeringComponentGeneratedAdapter ()
		{
			Destroy();
		}
		
	}
	/// <summary>
	/// Far-side partner of IEngineeringComponentGeneratedAdapter: each method and property calls
	/// the held IEngineeringComponent and converts interface-typed results to remote objects.
	/// </summary>
	public class IEngineeringComponentGeneratedRemoteObject
		: ContractBase, IGeneratedTypesBase
	{
		private IEngineeringComponent _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		public IEngineeringComponentGeneratedRemoteObject(IEngineeringComponent baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		public void AssignProduct_1242029138(System.Nullable<System.Guid> id)
		{
			_baseObject.AssignProduct(id);
		}
		
		public EngineeringComponentData ExportData_1779975455()
		{
			return _baseObject.ExportData();
		}
		public void ImportData_2123729322(EngineeringComponentData data)
		{
			_baseObject.ImportData(data);
		}
		public void SuspendEvents_2126954578()
		{
			_baseObject.SuspendEvents();
		}
		public void ResumeEvents_1366330371()
		{
			_baseObject.ResumeEvents();
		}
		/// <summary>
		/// The argument array and the returned array pass through unchanged.
		/// </summary>
		public string[] RaiseNotify_1177085526(string[] args)
		{
			return _baseObject.RaiseNotify(args);
		}
		public object ParentCollection
		{
			get
			{
				return IEngineeringComponentListObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ParentCollection,_serviceLibrary);
			}
		}
		public Zallevia.Common.Contract.LocalizedString Name 
		{ 
			get
			{
				return _baseObject.Name;
			}
			set
			{
				 _baseObject.Name = value; 
			}
		}
		
		public Zallevia.Common.Contract.LocalizedString Description 
		{ 
			get
			{
				return _baseObject.Description;
			}
			set
			{
				 _baseObject.Description = value; 
			}
		}
		public System.String IconMarkup
		{
			get
			{
				return _baseObject.IconMarkup;
			}
			set
			{
				_baseObject.IconMarkup = value;
			}
		}
		public object Component
		{
			get
			{
				return IComponentObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Component,_serviceLibrary);
			}
		}
		public object Product
		{
			get
			{
				return IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Product,_serviceLibrary);
			}
		}
		public System.Boolean HasConnectors
		{
			get
			{
				return _baseObject.HasConnectors;
			}
		}
		public System.Boolean HasConnections
		{
			get
			{
				return _baseObject.HasConnections;
			}
		}
		public object Connectors
		{
			get
			{
				return IConnectorListObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Connectors,_serviceLibrary);
			}
		}
		public object Connections
		{
			get
			{
				return IConnectionListObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Connections,_serviceLibrary);
			}
		}
		public System.Boolean HasChildren
		{
			get
			{
				return _baseObject.HasChildren;
			}
		}
		public object Children
		{
			get
			{
				return IEngineeringComponentListObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Children,_serviceLibrary);
			}
		}
		public object ParameterSet
		{
			get
			{
				return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ParameterSet,_serviceLibrary);
			}
		}
		public System.Int32 Index
		{
			get
			{
				return _baseObject.Index;
			}
		}
		public System.Guid Id
		{
			get
			{
				return _baseObject.Id;
			}
		}
		/// <summary>
		/// Event sources are converted with the same type arguments the adapter uses, so both ends
		/// agree on sender and argument types.
		/// </summary>
		public object PropertyChanged
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.ComponentData.Contract.IItemBase, System.String>(_baseObject.PropertyChanged,_serviceLibrary);
			}
		}
		public System.Boolean EventsSuspended
		{
			get
			{
				return _baseObject.EventsSuspended;
			}
		}
		public object EventControlChanged
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.ComponentData.Contract.IItemBase, System.Boolean>(_baseObject.EventControlChanged,_serviceLibrary);
			}
		}
		public object Notify
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.ComponentData.Contract.IEngineeringComponent, Zallevia.ComponentData.Contract.INotifyEventArgs>(_baseObject.Notify,_serviceLibrary);
			}
		}
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}
		/// <summary>
		/// Same lease shutdown as the attribute remote object: unregister as sponsor, ignore
		/// failures, then cancel the lease through its non-public Cancel method if one is found.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			System.Runtime.Remoting.Lifetime.ILease leaser=(System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
			if(leaser==null)
			{
				return;
			}
			try
			{
				leaser.Unregister(this);
			}
			catch
			{
			}
			MethodInfo cancelMethod=leaser.GetType().GetMethods(BindingFlags.Instance|BindingFlags.NonPublic).FirstOrDefault(info=>info.Name=="Cancel");
			cancelMethod?.Invoke(leaser,null);
		}
	}
	
	/// <summary>
	/// Host-side view of an IEngineeringComponentConnectionList; each member calls the remote list
	/// and converts IConnection results through IConnectionObjectCreator0 or ServiceTypeLibrary.
	/// </summary>
	public class IEngineeringComponentConnectionListGeneratedAdapter : IEngineeringComponentConnectionList, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IEngineeringComponentConnectionListGeneratedRemoteObject _remoteObject;
		public IEngineeringComponentConnectionListGeneratedAdapter(IEngineeringComponentConnectionListGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
		
		/// <summary>
		/// The four Guids identify both ends of the new connection; only the returned connection
		/// needs converting into a view.
		/// </summary>
		public global::Zallevia.ComponentData.Contract.IConnection Add(System.Guid sourceEngineeringComponent, System.Guid sourceConnector, System.Guid targetEngineeringComponent, System.Guid targetConnector)
		{
			return (global::Zallevia.ComponentData.Contract.IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.Add_1562262049(sourceEngineeringComponent, sourceConnector, targetEngineeringComponent, targetConnector), _serviceLibrary);
		}
		
		public System.Boolean Remove(System.Guid id)
		{
			return _remoteObject.Remove_525503137(id);
		}
		
		public void Clear()
		{
			_remoteObject.Clear_154393090();
		}
		
		/// <summary>
		/// The int and Guid overloads of GetItem and GetItemOrDefault each call their own
		/// distinctly named remote method, since one remote type cannot tell same-named overloads
		/// apart.
		/// </summary>
		public global::Zallevia.ComponentData.Contract.IConnection GetItem(System.Int32 index)
		{
			return (global::Zallevia.ComponentData.Contract.IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItem_1556910887(index), _serviceLibrary);
		}
		
		public global::Zallevia.ComponentData.Contract.IConnection GetItemOrDefault(System.Int32 index)
		{
			return (global::Zallevia.ComponentData.Contract.IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItemOrDefault_1213217267(index), _serviceLibrary);
		}
		
		public global::Zallevia.ComponentData.Contract.IConnection GetItem(System.Guid id)
		{
			return (global::Zallevia.ComponentData.Contract.IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItem_1237745835(id), _serviceLibrary);
		}
		
		public global::Zallevia.ComponentData.Contract.IConnection GetItemOrDefault(System.Guid id)
		{
			return (global::Zallevia.ComponentData.Contract.IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItemOrDefault_273877649(id), _serviceLibrary);
		}
		
		/// <summary>
		/// CollectionAdapters.ToIList returns a list view over the remote list and converts each
		/// element when it is used: CreateAdapterObject turns remote items into IConnection, and
		/// CreateRemoteObject converts views back for writes and lookups.
		/// </summary>
		public System.Collections.Generic.IEnumerable<global::Zallevia.ComponentData.Contract.IConnection> GetItems(System.Guid[] ids)
		{
			return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetItems_980361569(ids),generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject),adapter=>_serviceLibrary.CreateRemoteObject<IConnection>(adapter));
		}
		
		public bool ContainsItem(System.Guid id)
		{
			return _remoteObject.ContainsItem_205071909(id);
		}
		
		/// <summary>
		/// The ConnectionData list is returned as the remote call produced it, with no element
		/// conversion.
		/// </summary>
		public System.Collections.Generic.List<global::Zallevia.ComponentData.Contract.ConnectionData> ExportData()
		{
			return _remoteObject.ExportData_1029105395();
		}
		public global::Zallevia.ComponentData.Contract.IItemBase Parent
		{
			get
			{
				return (global::Zallevia.ComponentData.Contract.IItemBase)IItemBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent,_serviceLibrary);
			}
		}
		/// <summary>
		/// Built the same way as GetItems, so every read of Items yields a list view that converts
		/// elements on access.
		/// </summary>
		public System.Collections.Generic.IEnumerable<global::Zallevia.ComponentData.Contract.IConnection> Items
		{
			get
			{
				return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.Items,generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject),adapter=>_serviceLibrary.CreateRemoteObject<IConnection>(adapter));
			}
		}
		/// <summary>
		/// Changing and Changed use identical IEventSource type arguments and differ only in which
		/// remote event source they convert.
		/// </summary>
		public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IConnection, Zallevia.ComponentData.Contract.ConnectionData>, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IConnection>> Changing
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IConnection, Zallevia.ComponentData.Contract.ConnectionData>, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IConnection>>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IConnection, Zallevia.ComponentData.Contract.ConnectionData>, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IConnection>>(_remoteObject.Changing, _serviceLibrary);
			}
		}
		public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IConnection, Zallevia.ComponentData.Contract.ConnectionData>, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IConnection>> Changed
		{
			get
			{
				return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IConnection, Zallevia.ComponentData.Contract.ConnectionData>, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IConnection>>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IConnection, Zallevia.ComponentData.Contract.ConnectionData>, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.IConnection>>(_remoteObject.Changed, _serviceLibrary);
			}
		}
		/// <summary>
		/// Read across the boundary on each access, so the value can change between reads if the
		/// far-side list changes.
		/// </summary>
		public System.Int32 Count
		{
			get
			{
				return _remoteObject.Count;
			}
		}
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		/// <summary>
		/// Same teardown as the other adapters; once it runs, every forwarding member throws
		/// NullReferenceException.
		/// </summary>
		public void Destroy()
		{
			try{
				_handle.Dispose();
			}catch(System.Exception){
			}
			_remoteObject = null;
		}
		~IEngineeringComponentConnectionListGeneratedAdapter ()
		{
			Destroy();
		}
		
	}
}
