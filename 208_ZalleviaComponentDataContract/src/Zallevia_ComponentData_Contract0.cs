/*
 * Carries parameter sets and two event-argument types across a System.AddIn contract boundary.
 * Each RemoteObject class derives from ContractBase, holds a real base object and forwards every
 * member to it. Arguments coming in are converted with the shared ServiceTypeLibrary's
 * CreateAdapterObject, and results going out are converted with the creator classes or
 * CreateRemoteObject. Each Adapter class works the other way round: it holds a remote object, pins
 * it with a ContractHandle, and converts its results back into the contract interfaces. Adapters
 * release their handle in Destroy or the finalizer, and remote objects detach from their remoting
 * lease when their last lifetime token is revoked.
 */
using System.AddIn.Contract;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using System;
using System.Reflection;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.ComponentData.Contract {
	#region Service: Zallevia.ComponentData.Host.ComponentDataHostService
	#endregion

	#region Interface: Zallevia.ComponentData.Contract.IParameterSet
	/// <summary>
	/// Contract-side wrapper around an IParameterSet; every method forwards to the base object, and
	/// the numeric name suffixes tell overloads apart on the contract surface.
	/// </summary>
	public class IParameterSetGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private IParameterSet _baseObject = null;
		private ServiceTypeLibrary _serviceLibrary = null;
		private readonly IDispatcherService _uiDispatcher;
		/// <summary>
		/// serviceLibrary must not be null, because its DispatcherService is read here and the
		/// constructor would throw otherwise.
		/// </summary>
		public IParameterSetGeneratedRemoteObject(IParameterSet baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		/// <summary>
		/// The untyped value is first converted to a T by the service library, and the returned
		/// typed parameter is wrapped before it goes back across the boundary.
		/// </summary>
		public object AddParameter_1924635844<T>(string name, object value)
		{
			return IParameterObjectCreator1.CreateGeneratedRemoteObject<T>(_baseObject.AddParameter<T>(name, _serviceLibrary.CreateAdapterObject<T>(value)), _serviceLibrary );
		}
		public object AddParameter_1907066312<T>(ParameterData<T> data)
		{
			return IParameterObjectCreator1.CreateGeneratedRemoteObject<T>(_baseObject.AddParameter<T>(data), _serviceLibrary );
		}
		public object AddParameter_220198992(string name)
		{
			return IParameterBaseObjectCreator0.CreateGeneratedRemoteObject(_baseObject.AddParameter(name), _serviceLibrary );
		}
		public object AddParameter_514201764(string name,object value)
		{
			return IParameterBaseObjectCreator0.CreateGeneratedRemoteObject(_baseObject.AddParameter(name,value), _serviceLibrary );
		}
		public object AddParameter_861209259(string name,Type valueType)
		{
			return IParameterBaseObjectCreator0.CreateGeneratedRemoteObject(_baseObject.AddParameter(name,valueType), _serviceLibrary );
		}
		/// <summary>
		/// The remote init action cannot be passed directly as a delegate, so it is wrapped in
		/// IParameterSetinitActionGeneratedAdapter9 and that wrapper's Invoke method is handed to
		/// the base object instead.
		/// </summary>
		public object AddEngineeringAttribute_1242656661(string name,IParameterSetinitActionGeneratedRemoteObject9 initAction)
		{
			return IEngineeringAttributeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.AddEngineeringAttribute(name,new IParameterSetinitActionGeneratedAdapter9(initAction,_serviceLibrary).Invoke), _serviceLibrary );
		}
		public object AddEngineeringAttribute_1892601550(EngineeringAttributeData data)
		{
			return IEngineeringAttributeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.AddEngineeringAttribute(data), _serviceLibrary );
		}
		/// <summary>
		/// Returns the base object's result unchanged; the names array is passed through without
		/// conversion.
		/// </summary>
		public bool RemoveParameters_326475945(string[] names)
		{
			return _baseObject.RemoveParameters(names) ;
		}
		public void RemoveAllParameters_1828511288()
		{
			_baseObject.RemoveAllParameters() ;
		}
		public object Get_1865120272(string name)
		{
			return IParameterBaseObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Get(name), _serviceLibrary );
		}
		/// <summary>
		/// Same inbound conversion as the name/value AddParameter overload: the object is turned
		/// into a T before the base set stores it.
		/// </summary>
		public void SetValue_403819546<T>(string name,object value)
		{
			_baseObject.SetValue<T>(name,_serviceLibrary.CreateAdapterObject<T>(value)) ;
		}
		/// <summary>
		/// A FrameworkElement cannot cross as a plain object, so it is turned into a native-handle
		/// contract; every other T goes through the library's general CreateRemoteObject
		/// conversion.
		/// </summary>
		public object GetValue_995981370<T>(string name)
		{//FrameworkElement -> NativeHandleContractWrapper
			if (typeof(T) == typeof(FrameworkElement))
			{
				// The double cast through object lets the generic T value be treated as a
				// FrameworkElement. ViewToContractAdapter is run through Env.InvokeUi on the
				// element's own Dispatcher, since a WPF element may only be touched from its
				// dispatcher thread. The lambda is the factory the view cache uses to build the
				// wrapper.
				return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<FrameworkElement, NativeHandleContractWrapper>((FrameworkElement)(object)_baseObject.GetValue<T>(name), (c) => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
			}
			else
			{
				return _serviceLibrary.CreateRemoteObject<T>(_baseObject.GetValue<T>(name));
			}
		}
		public bool ContainsParameter_108510655(string name)
		{
			return _baseObject.ContainsParameter(name) ;
		}
		public Zallevia.ComponentData.Contract.ParameterSetData ExportData_1731151180()
		{
			return _baseObject.ExportData() ;
		}
		public void ImportData_1353182645(Zallevia.ComponentData.Contract.ParameterSetData data)
		{
			_baseObject.ImportData(data) ;
		}
		public void SuspendEvents_2126954578()
		{
			_baseObject.SuspendEvents() ;
		}
		public void ResumeEvents_1366330371()
		{
			_baseObject.ResumeEvents() ;
		}
		public object ParentItem
		{//IItemBase
			get
			{
				return IItemBaseObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ParentItem, _serviceLibrary);
			}
		}
		public object Parent
		{
			get
			{//IParameterBase
				return IParameterBaseObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Parent, _serviceLibrary);
			}
		}
		public IListContract<object> Parameters
		{//IList`1<IParameterBase>
			get
			{//IParameterBase
				// ToList copies the parameters at the time of the read, so later additions or
				// removals in the base set do not show up in this contract list. The two lambdas
				// convert items outward and inward respectively.
				return CollectionAdapters.ToIListContract(_baseObject.Parameters.ToList(),realValue => _serviceLibrary.CreateRemoteObject<IParameterBase>(realValue),generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IParameterBase>(generatedRemoteObject));
			}
		}
		public int Count
		{
			get
			{
				return _baseObject.Count;
			}
		}
		public object ParametersChanged
		{
			get
			{
				// Wraps the base event source with the sender type IParameterSet and payload
				// string[] so that subscribers on the other side of the boundary can attach to it.
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IParameterSet, string[]>(_baseObject.ParametersChanged, _serviceLibrary);
			}
		}
		public bool EventsSuspended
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
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IParameterSet, bool>(_baseObject.EventControlChanged, _serviceLibrary);
			}
		}
		/// <summary>
		/// True as long as a base object was supplied at construction.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		/// <summary>
		/// Runs when the last lifetime token on this contract is revoked. After the base cleanup,
		/// this object is detached from its remoting lease.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = (ILease)this.GetLifetimeService();
			if (lease != null)
			{
				// Any exception from Unregister is swallowed so that the following Cancel step
				// still runs.
				try
				{
					lease.Unregister(this);
				}
				catch
				{
				}
				// Looks up a non-public instance method named Cancel on the lease's runtime type
				// by reflection and invokes the first match. If no such method exists, nothing
				// further happens.
				MethodInfo method = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
				if (method != null)
				{
					method.Invoke(lease, null);
				}
			}
		}
	}
	#endregion

	#region Interface: Zallevia.ComponentData.Contract.IParameter`1
	#endregion

	#region Interface: Zallevia.ComponentData.Contract.IParameterBase
	#endregion

	#region Interface: Zallevia.ComponentData.Contract.IItemBase
	#endregion

	#region Result: Zallevia.ComponentData.Contract.ParameterSetData
	#endregion

	#region Result: Zallevia.ComponentData.Contract.ParameterData`1
	#endregion

	#region Enumeration: Zallevia.ComponentData.Contract.ItemListChangeAction
	#endregion

	#region Interface: Zallevia.ComponentData.Contract.IConnector2
	#endregion

	#region Result: Zallevia.ComponentData.Contract.EngineeringAttributeData
	#endregion

	#region Interface: Zallevia.ComponentData.Contract.ILabelAttribute
	#endregion

	#region Interface: Zallevia.ComponentData.Contract.IConnector
	#endregion

	#region Interface: Zallevia.ComponentData.Contract.ISymbolAttribute
	#endregion

	#region Interface: Zallevia.ComponentData.Contract.IComponentGraph2
	#endregion

	#region Interface: Zallevia.ComponentData.Contract.IEngineeringAttribute
	#endregion

	#region Class: Zallevia.ComponentData.Contract.IRootChangedEventArgsGeneratedAdapter : Zallevia.ComponentData.Contract.IRootChangedEventArgs
	/// <summary>
	/// Gives a local IRootChangedEventArgs view of a remote object, converting each returned
	/// contract object back into its interface type.
	/// </summary>
	public class IRootChangedEventArgsGeneratedAdapter :IRootChangedEventArgs,  IGeneratedTypesBase 
	{
		private ContractHandle _handle = null;
		private ServiceTypeLibrary _serviceLibrary = null;
		private IRootChangedEventArgsGeneratedRemoteObject _remoteObject = null;
		public IRootChangedEventArgsGeneratedAdapter(IRootChangedEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// The ContractHandle holds a lifetime token on the remote object so that it stays
			// alive while this adapter exists. A null remote object leaves the handle null.
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
		
		public IComponentGraph2 ComponentGraph
		{
			get
			{
				// The creator returns object, so the cast to IComponentGraph2 is needed to satisfy
				// the interface property type; OldRoot and NewRoot work the same way with
				// IConnector2.
				return  (IComponentGraph2)IComponentGraph2ObjectCreator0.CreateGeneratedAdapter(_remoteObject.ComponentGraph, _serviceLibrary);
			}
		}
		
		public IConnector2 OldRoot
		{
			get
			{
				return  (IConnector2)IConnector2ObjectCreator0.CreateGeneratedAdapter(_remoteObject.OldRoot, _serviceLibrary);
			}
		}
		
		public IConnector2 NewRoot
		{
			get
			{
				return  (IConnector2)IConnector2ObjectCreator0.CreateGeneratedAdapter(_remoteObject.NewRoot, _serviceLibrary);
			}
		}
		
		/// <summary>
		/// Becomes false once Destroy has cleared the remote object.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		/// <summary>
		/// Disposing the handle gives up the lifetime token on the remote object. Exceptions are
		/// ignored so that the reference is still cleared.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();			
			}
			catch (Exception)
			{
			}
			_remoteObject = null;
		}
		/// <summary>
		/// Runs Destroy during finalization so the lifetime token is released even when no caller
		/// invoked Destroy.
		/// </summary>
		~IRootChangedEventArgsGeneratedAdapter()
		{
			Destroy();
		}
	}
	#endregion

	#region Class: Zallevia.ComponentData.Contract.IRootChangedEventArgsGeneratedRemoteObject : Zallevia.ComponentData.Contract.IRootChangedEventArgs
	/// <summary>
	/// Contract-side wrapper for IRootChangedEventArgs; each property wraps the base object's graph
	/// or root connector for the trip across the boundary.
	/// </summary>
	public class IRootChangedEventArgsGeneratedRemoteObject : ContractBase, IGeneratedTypesBase 
	{
		private IRootChangedEventArgs _baseObject = null;
		private ServiceTypeLibrary _serviceLibrary = null;
		private readonly IDispatcherService _uiDispatcher;
		public IRootChangedEventArgsGeneratedRemoteObject(IRootChangedEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		public object ComponentGraph
		{
			get
			{
				return IComponentGraph2ObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ComponentGraph, _serviceLibrary);
			}
		}
		
		public object OldRoot
		{
			get
			{
				return IConnector2ObjectCreator0.CreateGeneratedRemoteObject(_baseObject.OldRoot, _serviceLibrary);
			}
		}
		
		public object NewRoot
		{
			get
			{
				return IConnector2ObjectCreator0.CreateGeneratedRemoteObject(_baseObject.NewRoot, _serviceLibrary);
			}
		}
		
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		/// <summary>
		/// Same lease detachment as the parameter-set wrapper: swallow any Unregister failure, then
		/// invoke a non-public Cancel if one is found.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = (ILease)this.GetLifetimeService();
			if (lease != null)
			{
				try
				{
					lease.Unregister(this);
				}
				catch
				{
				}
				MethodInfo method = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
				if (method != null)
				{
					method.Invoke(lease, null);
				}
			}
		}
	}
	#endregion

	#region Class: Zallevia.ComponentData.Contract.ItemListEventArgsGeneratedAdapter`1 : Zallevia.ComponentData.Contract.ItemListEventArgs`1
	/// <summary>
	/// Local ItemListEventArgs&lt;T&gt; view of a remote object. It overrides the base class
	/// members and rebuilds the item arrays from the remote contract lists.
	/// </summary>
	public class ItemListEventArgsGeneratedAdapter<T> :ItemListEventArgs<T>,  IGeneratedTypesBase 
	{
		private ContractHandle _handle = null;
		private ServiceTypeLibrary _serviceLibrary = null;
		private ItemListEventArgsGeneratedRemoteObject<T> _remoteObject = null;
		public ItemListEventArgsGeneratedAdapter(ItemListEventArgsGeneratedRemoteObject<T> remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
		
		public override Zallevia.ComponentData.Contract.ItemListChangeAction Action
		{
			get
			{
				return _remoteObject.Action;
			}
		}
		
		public override T[] OldItems
		{
			get
			{
				// Each read builds a new array. For example, a remote list holding two items
				// becomes a T[] of length 2 with each item converted by CreateAdapterObject<T>.
				// The null-conditional operator keeps a null list result as a null array.
				return CollectionAdapters.ToIList<object,T>(_remoteObject.OldItems,generatedRemoteObject => _serviceLibrary.CreateAdapterObject<T>(generatedRemoteObject),adapter => _serviceLibrary.CreateRemoteObject<T>(adapter))?.ToArray() ;
			}
		}
		
		public override T[] NewItems
		{
			get
			{
				return CollectionAdapters.ToIList<object,T>(_remoteObject.NewItems,generatedRemoteObject => _serviceLibrary.CreateAdapterObject<T>(generatedRemoteObject),adapter => _serviceLibrary.CreateRemoteObject<T>(adapter))?.ToArray() ;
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
			}
			_remoteObject = null;
		}
		~ItemListEventArgsGeneratedAdapter()
		{
			Destroy();
		}
	}
	#endregion

	#region Class: Zallevia.ComponentData.Contract.ItemListEventArgsGeneratedRemoteObject`1 : Zallevia.ComponentData.Contract.ItemListEventArgs`1
	/// <summary>
	/// Contract-side wrapper for ItemListEventArgs&lt;T&gt;. Action passes straight through, while
	/// the item arrays are exposed as IListContract&lt;object&gt; lists.
	/// </summary>
	public class ItemListEventArgsGeneratedRemoteObject<T> : ContractBase, IGeneratedTypesBase 
	{
		private ItemListEventArgs<T> _baseObject = null;
		private ServiceTypeLibrary _serviceLibrary = null;
		private readonly IDispatcherService _uiDispatcher;
		public ItemListEventArgsGeneratedRemoteObject(ItemListEventArgs<T> baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		public Zallevia.ComponentData.Contract.ItemListChangeAction Action
		{
			get
			{
				return _baseObject.Action;
			}
		}
		
		public IListContract<object> OldItems
		{
			get
			{
				// Wraps the base OldItems array as a contract list. Items read from it are
				// converted to remote objects, and items written into it are converted back to T.
				return CollectionAdapters.ToIListContract(_baseObject.OldItems,realValue => _serviceLibrary.CreateRemoteObject<T>(realValue),generatedRemoteObject => _serviceLibrary.CreateAdapterObject<T>(generatedRemoteObject));
			}
		}
		
		public IListContract<object> NewItems
		{
			get
			{
				return CollectionAdapters.ToIListContract(_baseObject.NewItems,realValue => _serviceLibrary.CreateRemoteObject<T>(realValue),generatedRemoteObject => _serviceLibrary.CreateAdapterObject<T>(generatedRemoteObject));
			}
		}
		
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		/// <summary>
		/// Identical lease detachment to the other two remote-object wrappers.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = (ILease)this.GetLifetimeService();
			if (lease != null)
			{
				try
				{
					lease.Unregister(this);
				}
				catch
				{
				}
				MethodInfo method = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
				if (method != null)
				{
					method.Invoke(lease, null);
				}
			}
		}
	}
	#endregion
}
