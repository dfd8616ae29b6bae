/*
 * Bridges engineering component lists and engineering products across an add-in boundary built on
 * System.AddIn. The two remote-object classes derive from ContractBase and wrap a local object.
 * Each call is forwarded to that object after casting it to the interface that declares the
 * member, and returned items, lists and event sources go through object-creator helpers together
 * with the shared ServiceTypeLibrary. IEngineeringProductGeneratedAdapter is the opposite side: it
 * implements IEngineeringProduct by forwarding to an IEngineeringProductGeneratedRemoteObject, and
 * it holds a ContractHandle on it until Destroy or finalization. A remote object's lifetime ends
 * in OnFinalRevoke, which detaches it from its remoting lease.
 */
namespace Zallevia.ComponentData.Contract
{
	using System;
	using System.AddIn.Pipeline;
	using System.AddIn.Contract;
	using System.Collections.Generic;
	using System.Linq;
	using Zallevia.Common.Contract;
	
	
	/// <summary>
	/// Exposes an IEngineeringComponentList through contract-friendly members. Simple values such
	/// as bool and int pass straight through. Single components are wrapped by
	/// IEngineeringComponentObjectCreator0. Component sequences become IListContract&lt;object&gt;
	/// built from a fresh list, with converters that turn components into remote objects and back.
	/// </summary>
	public class IEngineeringComponentListGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		
		/// <summary>
		/// Handed to every object creator, converter and initAction adapter this class builds, so
		/// all wrapped results share the same services.
		/// </summary>
		Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		
		/// <summary>
		/// The wrapped list that every member forwards to; it is assigned only in the constructor.
		/// </summary>
		private IEngineeringComponentList _baseObject;
		
		/// <summary>
		/// Reading serviceLibrary.DispatcherService makes a null serviceLibrary throw
		/// NullReferenceException here. A null baseObject is stored as is, and it shows up later as
		/// IsGeneratedPipeElementValid returning false.
		/// </summary>
		public IEngineeringComponentListGeneratedRemoteObject(IEngineeringComponentList baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = (Zallevia.Plugin.Contract.Services.IDispatcherService)(serviceLibrary.DispatcherService);
		}
		
		/// <summary>
		/// The remote initAction is wrapped in IItemListinitActionGeneratedAdapter0, and that
		/// adapter's Invoke is bound as a plain Action. This lets the list run the initializer on
		/// the new item through the adapter. The added item is returned through
		/// IEngineeringComponentObjectCreator0, not as the raw component.
		/// </summary>
		public object Add_1553730718(System.Guid id, Zallevia.ComponentData.Contract.IItemListinitActionGeneratedRemoteObject0<IEngineeringComponent> initAction)
		{
			return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Add(id, new Action<IEngineeringComponent>(new Zallevia.ComponentData.Contract.IItemListinitActionGeneratedAdapter0<IEngineeringComponent>(initAction, _serviceLibrary).Invoke)), this._serviceLibrary);
		}
		
		/// <summary>
		/// Same flow as the id overload, but no id is passed to the list; it uses adapter variant 1
		/// to match its parameter type.
		/// </summary>
		public object Add_1408921414(Zallevia.ComponentData.Contract.IItemListinitActionGeneratedRemoteObject1<IEngineeringComponent> initAction)
		{
			return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Add(new Action<IEngineeringComponent>(new Zallevia.ComponentData.Contract.IItemListinitActionGeneratedAdapter1<IEngineeringComponent>(initAction, _serviceLibrary).Invoke)), this._serviceLibrary);
		}
		
		public object Add_353369699(EngineeringComponentData data)
		{
			return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Add(data), this._serviceLibrary);
		}
		
		/// <summary>
		/// ToList copies the sequence AddRange returns into a new list, so the returned contract
		/// holds the items as they were at call time. The first converter makes a remote object
		/// from each component read out, and the second turns each remote object written in back
		/// into an adapter.
		/// </summary>
		public System.AddIn.Contract.IListContract<object> AddRange_1689759005(EngineeringComponentData[] data)
		{
			return CollectionAdapters.ToIListContract<IEngineeringComponent, object>(((IList<IEngineeringComponent>)(((IItemList<IEngineeringComponent, EngineeringComponentData>)(_baseObject)).AddRange(data)).ToList()), (IEngineeringComponent realValue) => ((object)(_serviceLibrary.CreateRemoteObject<IEngineeringComponent>(realValue))), (object generatedRemoteObject) => ((IEngineeringComponent)(_serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject))));
		}
		
		/// <summary>
		/// Insert overloads mirror the Add overloads with an extra index; each uses the initAction
		/// adapter variant that matches its parameter type.
		/// </summary>
		public object Insert_242777106(int index, System.Guid id, Zallevia.ComponentData.Contract.IItemListinitActionGeneratedRemoteObject4<IEngineeringComponent> initAction)
		{
			return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Insert(index, id, new Action<IEngineeringComponent>(new Zallevia.ComponentData.Contract.IItemListinitActionGeneratedAdapter4<IEngineeringComponent>(initAction, _serviceLibrary).Invoke)), this._serviceLibrary);
		}
		
		public object Insert_1539897942(int index, Zallevia.ComponentData.Contract.IItemListinitActionGeneratedRemoteObject5<IEngineeringComponent> initAction)
		{
			return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Insert(index, new Action<IEngineeringComponent>(new Zallevia.ComponentData.Contract.IItemListinitActionGeneratedAdapter5<IEngineeringComponent>(initAction, _serviceLibrary).Invoke)), this._serviceLibrary);
		}
		
		public object Insert_1146484493(int index, EngineeringComponentData data)
		{
			return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Insert(index, data), this._serviceLibrary);
		}
		
		/// <summary>
		/// Same snapshot-and-convert wrapping as AddRange_1689759005, applied to the items
		/// InsertRange returns.
		/// </summary>
		public System.AddIn.Contract.IListContract<object> InsertRange_482677257(int index, EngineeringComponentData[] data)
		{
			return CollectionAdapters.ToIListContract<IEngineeringComponent, object>(((IList<IEngineeringComponent>)(((IItemList<IEngineeringComponent, EngineeringComponentData>)(_baseObject)).InsertRange(index, data)).ToList()), (IEngineeringComponent realValue) => ((object)(_serviceLibrary.CreateRemoteObject<IEngineeringComponent>(realValue))), (object generatedRemoteObject) => ((IEngineeringComponent)(_serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject))));
		}
		
		/// <summary>
		/// The bool result comes straight from the list; whether a missing id gives false or an
		/// exception is up to the list.
		/// </summary>
		public bool Remove_525503137(System.Guid id)
		{
			return ((IItemList<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Remove(id);
		}
		
		public bool Remove_1335622553(int index)
		{
			return ((IItemList<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Remove(index);
		}
		
		/// <summary>
		/// Index and count go to the list unchanged; range checking happens there.
		/// </summary>
		public bool RemoveRange_1745100160(int index, int count)
		{
			return ((IItemList<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).RemoveRange(index, count);
		}
		
		public bool RemoveMany_963805072(System.Guid[] ids)
		{
			return ((IItemList<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).RemoveMany(ids);
		}
		
		/// <summary>
		/// Returns the replacing item wrapped like Add does; the index must be valid for the
		/// underlying list.
		/// </summary>
		public object Replace_764503250(int index, EngineeringComponentData data)
		{
			return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Replace(index, data), this._serviceLibrary);
		}
		
		public System.AddIn.Contract.IListContract<object> ReplaceRange_1507495672(int index, EngineeringComponentData[] data)
		{
			return CollectionAdapters.ToIListContract<IEngineeringComponent, object>(((IList<IEngineeringComponent>)(((IItemList<IEngineeringComponent, EngineeringComponentData>)(_baseObject)).ReplaceRange(index, data)).ToList()), (IEngineeringComponent realValue) => ((object)(_serviceLibrary.CreateRemoteObject<IEngineeringComponent>(realValue))), (object generatedRemoteObject) => ((IEngineeringComponent)(_serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject))));
		}
		
		/// <summary>
		/// Each tuple pairs an item id with its new data; the replaced items come back as a
		/// snapshot contract like AddRange_1689759005.
		/// </summary>
		public System.AddIn.Contract.IListContract<object> ReplaceMany_239974510((System.Guid, EngineeringComponentData)[] items)
		{
			return CollectionAdapters.ToIListContract<IEngineeringComponent, object>(((IList<IEngineeringComponent>)(((IItemList<IEngineeringComponent, EngineeringComponentData>)(_baseObject)).ReplaceMany(items)).ToList()), (IEngineeringComponent realValue) => ((object)(_serviceLibrary.CreateRemoteObject<IEngineeringComponent>(realValue))), (object generatedRemoteObject) => ((IEngineeringComponent)(_serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject))));
		}
		
		public bool Move_14306204(int oldIndex, int newIndex)
		{
			return ((IItemList<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Move(oldIndex, newIndex);
		}
		
		public void Clear_154393090()
		{
			((IItemList<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Clear();
		}
		
		/// <summary>
		/// Lookups cast to IItemListBase rather than IItemList. GetItem and GetItemOrDefault differ
		/// only in how the base list treats a missing index or id; both results are wrapped the
		/// same way.
		/// </summary>
		public object GetItem_1875842205(int index)
		{
			return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).GetItem(index), this._serviceLibrary);
		}
		
		public object GetItemOrDefault_1890636869(int index)
		{
			return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).GetItemOrDefault(index), this._serviceLibrary);
		}
		
		public object GetItem_897827891(System.Guid id)
		{
			return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).GetItem(id), this._serviceLibrary);
		}
		
		public object GetItemOrDefault_1646884443(System.Guid id)
		{
			return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).GetItemOrDefault(id), this._serviceLibrary);
		}
		
		/// <summary>
		/// Returns the matching items as a snapshot contract built by ToList, using the same
		/// converters as AddRange_1689759005.
		/// </summary>
		public System.AddIn.Contract.IListContract<object> GetItems_896245539(System.Guid[] ids)
		{
			return CollectionAdapters.ToIListContract<IEngineeringComponent, object>(((IList<IEngineeringComponent>)(((IItemListBase<IEngineeringComponent, EngineeringComponentData>)(_baseObject)).GetItems(ids)).ToList()), (IEngineeringComponent realValue) => ((object)(_serviceLibrary.CreateRemoteObject<IEngineeringComponent>(realValue))), (object generatedRemoteObject) => ((IEngineeringComponent)(_serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject))));
		}
		
		public bool ContainsItem_205071909(System.Guid id)
		{
			return ((IItemListBase<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).ContainsItem(id);
		}
		
		/// <summary>
		/// Reached through IExportData of List&lt;EngineeringComponentData&gt;; the data list is
		/// returned without any wrapping.
		/// </summary>
		public System.Collections.Generic.List<EngineeringComponentData> ExportData_1203965803()
		{
			return ((IExportData<System.Collections.Generic.List<EngineeringComponentData>>)(this._baseObject)).ExportData();
		}
		
		/// <summary>
		/// Reached through IImportData of IEnumerable&lt;EngineeringComponentData&gt;; the sequence
		/// is handed on unwrapped.
		/// </summary>
		public void ImportData_1881656957(System.Collections.Generic.IEnumerable<EngineeringComponentData> data)
		{
			((IImportData<System.Collections.Generic.IEnumerable<EngineeringComponentData>>)(this._baseObject)).ImportData(data);
		}
		
		/// <summary>
		/// Wrapped through IItemBaseObjectCreator0, not the component creator, because the parent
		/// is handled as an IItemBase.
		/// </summary>
		public object Parent
		{
			get
			{
				return IItemBaseObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Parent, this._serviceLibrary);
			}
		}
		
		/// <summary>
		/// Each read calls ToList and builds a new list, so a contract fetched earlier does not
		/// show items added or removed after it was fetched.
		/// </summary>
		public System.AddIn.Contract.IListContract<object> Items
		{
			get
			{
				return CollectionAdapters.ToIListContract<IEngineeringComponent, object>(((IList<IEngineeringComponent>)(((IItemListBase<IEngineeringComponent, EngineeringComponentData>)(_baseObject)).Items).ToList()), (IEngineeringComponent realValue) => ((object)(_serviceLibrary.CreateRemoteObject<IEngineeringComponent>(realValue))), (object generatedRemoteObject) => ((IEngineeringComponent)(_serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject))));
			}
		}
		
		/// <summary>
		/// The list's event source is wrapped by IEventSourceObjectCreator2, typed with the list
		/// interface as sender and ItemListEventArgs&lt;IEngineeringComponent&gt; as payload.
		/// </summary>
		public object Changing
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IEngineeringComponent,EngineeringComponentData>, Zallevia.ComponentData.Contract.ItemListEventArgs<IEngineeringComponent>>(((IItemListBase<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Changing, this._serviceLibrary);
			}
		}
		
		public object Changed
		{
			get
			{
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IEngineeringComponent,EngineeringComponentData>, Zallevia.ComponentData.Contract.ItemListEventArgs<IEngineeringComponent>>(((IItemListBase<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Changed, this._serviceLibrary);
			}
		}
		
		public int Count
		{
			get
			{
				return ((IItemListBase<IEngineeringComponent, EngineeringComponentData>)(this._baseObject)).Count;
			}
		}
		
		/// <summary>
		/// True whenever the constructor received a non-null list, since the field is never
		/// reassigned.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return (((IEngineeringComponentList)(_baseObject)) != null);
		}
		
		/// <summary>
		/// Runs when the last lifetime token on this contract is revoked. After the base handling,
		/// the object unregisters itself as a sponsor of its remoting lease. It then calls a
		/// non-public Cancel method on the lease, found by reflection.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			// The lease is null when no lifetime service exists, and the whole release block is
			// then skipped.
			var l = ((System.Runtime.Remoting.Lifetime.ILease)(GetLifetimeService()));
			if (l != null)
			{
				// Any exception from Unregister is discarded, so the Cancel step below still runs.
				try
				{
					l.Unregister(this);
				}
				catch
				{
				}
				// Searches the lease's runtime type for non-public instance methods.
				// FirstOrDefault takes the first one named Cancel if several exist, and yields
				// null when none does, so the null-conditional call below does nothing.
				System.Reflection.MethodInfo mi = l.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => (info.Name == "Cancel"));
				mi?.Invoke(l, null);
			}
		}
	}
	
	/// <summary>
	/// Implements IEngineeringProduct and its related interfaces by forwarding each member to an
	/// IEngineeringProductGeneratedRemoteObject. Members that return lists, parameter sets or event
	/// sources receive object values and turn them into typed adapters through the matching object
	/// creator.
	/// </summary>
	public class IEngineeringProductGeneratedAdapter : IEngineeringProduct, Zallevia.ComponentData.Contract.IItem<EngineeringProductData>, IItemBase, Zallevia.Common.Contract.IIdentity<System.Guid>, Zallevia.ComponentData.Contract.IRemoteNotifyPropertyChanged<IItemBase>, IExportData<EngineeringProductData>, IImportData<EngineeringProductData>, Zallevia.ComponentData.Contract.INotificationControl<IItemBase>, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		
		/// <summary>
		/// Passed to every object creator, so each nested adapter uses the same services as this
		/// one.
		/// </summary>
		Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		/// <summary>
		/// Keeps a lifetime token on the remote object while this adapter lives; it is null when
		/// the constructor got a null remote object.
		/// </summary>
		private System.AddIn.Pipeline.ContractHandle _handle;
		
		/// <summary>
		/// Target of every forwarded call. Destroy sets it to null, after which any member access
		/// throws NullReferenceException.
		/// </summary>
		private IEngineeringProductGeneratedRemoteObject _remoteObject;
		
		public IEngineeringProductGeneratedAdapter(IEngineeringProductGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// Creating a ContractHandle acquires a lifetime token on the contract, which keeps the
			// remote object alive; a null remote object gets no handle.
			_handle = ((remoteObject == null) ? null : (new System.AddIn.Pipeline.ContractHandle(remoteObject)));
		}
		
		/// <summary>
		/// Each interface member calls the suffixed member of the same name on the remote object,
		/// which in turn calls the product.
		/// </summary>
		public EngineeringProductData ExportData()
		{
			return this._remoteObject.ExportData_1708402733();
		}
		
		public void ImportData(EngineeringProductData data)
		{
			this._remoteObject.ImportData_2085897806(data);
		}
		
		/// <summary>
		/// SuspendEvents and ResumeEvents are forwarded as separate calls, so the caller is
		/// responsible for pairing them.
		/// </summary>
		public void SuspendEvents()
		{
			this._remoteObject.SuspendEvents_2126954578();
		}
		
		public void ResumeEvents()
		{
			this._remoteObject.ResumeEvents_1366330371();
		}
		
		public IEngineeringProductList ParentCollection
		{
			get
			{
				// The remote side returns the list as object, and the creator builds the typed
				// adapter that is cast to IEngineeringProductList.
				return ((IEngineeringProductList)(IEngineeringProductListObjectCreator0.CreateGeneratedAdapter(((object)(this._remoteObject.ParentCollection)), this._serviceLibrary)));
			}
		}
		
		public Zallevia.Common.Contract.LocalizedString Name
		{
			get
			{
				return this._remoteObject.Name;
			}
			set
			{
				this._remoteObject.Name = value;
			}
		}
		
		public Zallevia.Common.Contract.LocalizedString Description
		{
			get
			{
				return this._remoteObject.Description;
			}
			set
			{
				this._remoteObject.Description = value;
			}
		}
		
		public string IconMarkup
		{
			get
			{
				return this._remoteObject.IconMarkup;
			}
			set
			{
				this._remoteObject.IconMarkup = value;
			}
		}
		
		public Zallevia.Common.Contract.LocalizedString Vendor
		{
			get
			{
				return this._remoteObject.Vendor;
			}
			set
			{
				this._remoteObject.Vendor = value;
			}
		}
		
		public string OrderCode
		{
			get
			{
				return this._remoteObject.OrderCode;
			}
			set
			{
				this._remoteObject.OrderCode = value;
			}
		}
		
		public string PartNumber
		{
			get
			{
				return this._remoteObject.PartNumber;
			}
			set
			{
				this._remoteObject.PartNumber = value;
			}
		}
		
		/// <summary>
		/// The array is passed to the remote object as given; the remote setter stores a copy made
		/// with ToArray.
		/// </summary>
		public string[] SupportedRoles
		{
			get
			{
				return this._remoteObject.SupportedRoles;
			}
			set
			{
				this._remoteObject.SupportedRoles = value;
			}
		}
		
		public bool HasParts
		{
			get
			{
				return this._remoteObject.HasParts;
			}
		}
		
		public IEngineeringProductPartList Parts
		{
			get
			{
				// Parts, Connectors, Connections, Children and ParameterSet each use the object
				// creator of their own type, so every read builds its adapter through that
				// creator.
				return ((IEngineeringProductPartList)(IEngineeringProductPartListObjectCreator0.CreateGeneratedAdapter(((object)(this._remoteObject.Parts)), this._serviceLibrary)));
			}
		}
		
		public bool HasConnectors
		{
			get
			{
				return this._remoteObject.HasConnectors;
			}
		}
		
		public bool HasConnections
		{
			get
			{
				return this._remoteObject.HasConnections;
			}
		}
		
		public IConnectorList Connectors
		{
			get
			{
				return ((IConnectorList)(IConnectorListObjectCreator0.CreateGeneratedAdapter(((object)(this._remoteObject.Connectors)), this._serviceLibrary)));
			}
		}
		
		public IConnectionList Connections
		{
			get
			{
				return ((IConnectionList)(IConnectionListObjectCreator0.CreateGeneratedAdapter(((object)(this._remoteObject.Connections)), this._serviceLibrary)));
			}
		}
		
		public bool HasChildren
		{
			get
			{
				return this._remoteObject.HasChildren;
			}
		}
		
		public IEngineeringProductList Children
		{
			get
			{
				return ((IEngineeringProductList)(IEngineeringProductListObjectCreator0.CreateGeneratedAdapter(((object)(this._remoteObject.Children)), this._serviceLibrary)));
			}
		}
		
		public IParameterSet ParameterSet
		{
			get
			{
				return ((IParameterSet)(IParameterSetObjectCreator0.CreateGeneratedAdapter(((object)(this._remoteObject.ParameterSet)), this._serviceLibrary)));
			}
		}
		
		public int Index
		{
			get
			{
				return this._remoteObject.Index;
			}
		}
		
		public System.Guid Id
		{
			get
			{
				return this._remoteObject.Id;
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<IItemBase, string> PropertyChanged
		{
			get
			{
				// The remote event source is turned back into an IEventSource whose sender is
				// IItemBase and whose payload is string.
				return ((Zallevia.Common.Contract.IEventSource<IItemBase, string>)(Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemBase, string>(((object)(this._remoteObject.PropertyChanged)), this._serviceLibrary)));
			}
		}
		
		public bool EventsSuspended
		{
			get
			{
				return this._remoteObject.EventsSuspended;
			}
		}
		
		public Zallevia.Common.Contract.IEventSource<IItemBase, bool> EventControlChanged
		{
			get
			{
				// Same as PropertyChanged, but the payload is bool.
				return ((Zallevia.Common.Contract.IEventSource<IItemBase, bool>)(Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemBase, bool>(((object)(this._remoteObject.EventControlChanged)), this._serviceLibrary)));
			}
		}
		
		/// <summary>
		/// False once Destroy has cleared the remote object, or when the constructor received null.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return (((IEngineeringProductGeneratedRemoteObject)(_remoteObject)) != null);
		}
		
		/// <summary>
		/// Disposing the handle revokes its lifetime token. Any exception is discarded, including
		/// the NullReferenceException from a null handle, so the reference is still cleared. A
		/// second call, such as the finalizer after an explicit Destroy, ends the same way.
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
		/// Calls Destroy so that the lifetime token is released even when nobody else calls
		/// Destroy.
		/// </summary>
		~IEngineeringProductGeneratedAdapter()
		{
			Destroy();
		}
	}
	
	/// <summary>
	/// Wraps a local IEngineeringProduct so that IEngineeringProductGeneratedAdapter can reach it.
	/// Simple properties are read and written directly on the product. Nested lists, the parameter
	/// set and event sources are handed out as objects built by object creators that share the
	/// service library.
	/// </summary>
	public class IEngineeringProductGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		
		Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		
		/// <summary>
		/// The wrapped product; it is assigned only in the constructor, and every member reads it.
		/// </summary>
		private IEngineeringProduct _baseObject;
		
		/// <summary>
		/// A null serviceLibrary throws NullReferenceException when DispatcherService is read; a
		/// null baseObject is stored and reported by IsGeneratedPipeElementValid.
		/// </summary>
		public IEngineeringProductGeneratedRemoteObject(IEngineeringProduct baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = (Zallevia.Plugin.Contract.Services.IDispatcherService)(serviceLibrary.DispatcherService);
		}
		
		/// <summary>
		/// Export and import go through IExportData and IImportData of EngineeringProductData, and
		/// the data passes unwrapped.
		/// </summary>
		public EngineeringProductData ExportData_1708402733()
		{
			return ((IExportData<EngineeringProductData>)(this._baseObject)).ExportData();
		}
		
		public void ImportData_2085897806(EngineeringProductData data)
		{
			((IImportData<EngineeringProductData>)(this._baseObject)).ImportData(data);
		}
		
		/// <summary>
		/// Reached through INotificationControl&lt;IItemBase&gt;; a product that does not implement
		/// it throws InvalidCastException here.
		/// </summary>
		public void SuspendEvents_2126954578()
		{
			((Zallevia.ComponentData.Contract.INotificationControl<IItemBase>)(this._baseObject)).SuspendEvents();
		}
		
		public void ResumeEvents_1366330371()
		{
			((Zallevia.ComponentData.Contract.INotificationControl<IItemBase>)(this._baseObject)).ResumeEvents();
		}
		
		public object ParentCollection
		{
			get
			{
				// The parent list is wrapped by IEngineeringProductListObjectCreator0, the same
				// creator used for Children.
				return IEngineeringProductListObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.ParentCollection, this._serviceLibrary);
			}
		}
		
		public Zallevia.Common.Contract.LocalizedString Name
		{
			get
			{
				return this._baseObject.Name;
			}
			set
			{
				this._baseObject.Name = value;
			}
		}
		
		public Zallevia.Common.Contract.LocalizedString Description
		{
			get
			{
				return this._baseObject.Description;
			}
			set
			{
				this._baseObject.Description = value;
			}
		}
		
		public string IconMarkup
		{
			get
			{
				return this._baseObject.IconMarkup;
			}
			set
			{
				this._baseObject.IconMarkup = value;
			}
		}
		
		public Zallevia.Common.Contract.LocalizedString Vendor
		{
			get
			{
				return this._baseObject.Vendor;
			}
			set
			{
				this._baseObject.Vendor = value;
			}
		}
		
		public string OrderCode
		{
			get
			{
				return this._baseObject.OrderCode;
			}
			set
			{
				this._baseObject.OrderCode = value;
			}
		}
		
		public string PartNumber
		{
			get
			{
				return this._baseObject.PartNumber;
			}
			set
			{
				this._baseObject.PartNumber = value;
			}
		}
		
		public string[] SupportedRoles
		{
			get
			{
				return this._baseObject.SupportedRoles;
			}
			set
			{
				// ToArray stores a new array, so later changes to the caller's array do not reach
				// the product; null stays null.
				this._baseObject.SupportedRoles = ((value == null) ? null : value.ToArray());
			}
		}
		
		public bool HasParts
		{
			get
			{
				return this._baseObject.HasParts;
			}
		}
		
		public object Parts
		{
			get
			{
				// Nested lists are handed out as objects from their type's creator; the adapter
				// side builds typed views from them.
				return IEngineeringProductPartListObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Parts, this._serviceLibrary);
			}
		}
		
		public bool HasConnectors
		{
			get
			{
				return this._baseObject.HasConnectors;
			}
		}
		
		public bool HasConnections
		{
			get
			{
				return this._baseObject.HasConnections;
			}
		}
		
		public object Connectors
		{
			get
			{
				return IConnectorListObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Connectors, this._serviceLibrary);
			}
		}
		
		public object Connections
		{
			get
			{
				return IConnectionListObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Connections, this._serviceLibrary);
			}
		}
		
		public bool HasChildren
		{
			get
			{
				return this._baseObject.HasChildren;
			}
		}
		
		public object Children
		{
			get
			{
				return IEngineeringProductListObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Children, this._serviceLibrary);
			}
		}
		
		public object ParameterSet
		{
			get
			{
				// ParameterSet, Index and Id are read through IItemBase and IIdentity<Guid> casts,
				// which also reach members the product implements explicitly. A product that lacks
				// either interface throws InvalidCastException.
				return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(((IItemBase)(_baseObject)).ParameterSet, this._serviceLibrary);
			}
		}
		
		public int Index
		{
			get
			{
				return ((IItemBase)(_baseObject)).Index;
			}
		}
		
		public System.Guid Id
		{
			get
			{
				return ((Zallevia.Common.Contract.IIdentity<System.Guid>)(_baseObject)).Id;
			}
		}
		
		public object PropertyChanged
		{
			get
			{
				// The product's PropertyChanged source is obtained through
				// IRemoteNotifyPropertyChanged<IItemBase> and wrapped with IItemBase as sender and
				// string as payload.
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemBase,string>(((Zallevia.ComponentData.Contract.IRemoteNotifyPropertyChanged<IItemBase>)(this._baseObject)).PropertyChanged, this._serviceLibrary);
			}
		}
		
		public bool EventsSuspended
		{
			get
			{
				return ((Zallevia.ComponentData.Contract.INotificationControl<IItemBase>)(this._baseObject)).EventsSuspended;
			}
		}
		
		public object EventControlChanged
		{
			get
			{
				// The event-control source comes from INotificationControl<IItemBase> and is
				// wrapped with a bool payload.
				return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemBase,bool>(((Zallevia.ComponentData.Contract.INotificationControl<IItemBase>)(this._baseObject)).EventControlChanged, this._serviceLibrary);
			}
		}
		
		/// <summary>
		/// True whenever the constructor received a non-null product, since the field is never
		/// reassigned.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return (((IEngineeringProduct)(_baseObject)) != null);
		}
		
		/// <summary>
		/// Releases the remoting lease in the same steps as
		/// IEngineeringComponentListGeneratedRemoteObject.OnFinalRevoke: unregister as sponsor,
		/// ignore any error, then call a non-public Cancel found by reflection if one exists.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var l = ((System.Runtime.Remoting.Lifetime.ILease)(GetLifetimeService()));
			if (l != null)
			{
				try
				{
					l.Unregister(this);
				}
				catch
				{
				}
				System.Reflection.MethodInfo mi = l.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => (info.Name == "Cancel"));
				mi?.Invoke(l, null);
			}
		}
	}
}
