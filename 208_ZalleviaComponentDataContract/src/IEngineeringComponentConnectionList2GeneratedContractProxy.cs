/*
 * Carries an engineering-component connection list across an add-in isolation boundary in both
 * directions. On the host side, the remote object holds the real list and re-exposes each member
 * under a suffixed name. It turns returned connections, the parent, event sources and item
 * collections into contract objects through the object creators and the service library. On the
 * client side, the adapter implements the list interface again and forwards each call to the
 * matching suffixed member, converting results back into interface views. The adapter keeps the
 * remote object alive through a ContractHandle until Destroy or finalization releases it, and the
 * remote object's final revoke then tears down its remoting lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.ComponentData.Contract
{
	/// <summary>
	/// Host-side half: wraps the real list and stands in for it on the contract side. Members
	/// return object or IListContract&lt;object&gt; instead of the interface types, so only
	/// contract-capable values cross the boundary.
	/// </summary>
	public class IEngineeringComponentConnectionList2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		/// <summary>
		/// The wrapped list; every member forwards to it, and IsGeneratedPipeElementValid reports
		/// whether it is set.
		/// </summary>
		private IEngineeringComponentConnectionList2 _baseObject;

		private ServiceTypeLibrary _serviceLibrary;

		private readonly IDispatcherService _uiDispatcher;

		/// <summary>
		/// serviceLibrary must not be null, because DispatcherService is read from it here.
		/// baseObject is stored as given, and a null one makes IsGeneratedPipeElementValid return
		/// false.
		/// </summary>
		public IEngineeringComponentConnectionList2GeneratedRemoteObject(IEngineeringComponentConnectionList2 baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		/// <summary>
		/// The suffixed names form the contract with the adapter, which calls these exact names;
		/// renaming one side without the other breaks the pairing.
		/// </summary>
		public bool Move_14306204(int oldIndex, int newIndex)
		{
			return _baseObject.Move(oldIndex, newIndex);
		}
		public object Insert_1175032095(int index, Guid sourceEngineeringComponent, Guid sourceConnector, Guid targetEngineeringComponent, Guid targetConnector)
		{
			var returnValue = _baseObject.Insert(index, sourceEngineeringComponent, sourceConnector, targetEngineeringComponent, targetConnector);
			// The new connection is wrapped by IConnectionObjectCreator0, so the caller receives a
			// contract object and not the live connection.
			return IConnectionObjectCreator0.CreateGeneratedRemoteObject(returnValue, _serviceLibrary);
		}
		public object Add_1562262049(Guid sourceEngineeringComponent, Guid sourceConnector, Guid targetEngineeringComponent, Guid targetConnector)
		{
			// The cast makes the call bind to the Add of IEngineeringComponentConnectionList; the
			// casts in the members below likewise bind each call to a member of the named base
			// interface.
			var returnValue = ((IEngineeringComponentConnectionList) _baseObject).Add(sourceEngineeringComponent, sourceConnector, targetEngineeringComponent, targetConnector);
			return IConnectionObjectCreator0.CreateGeneratedRemoteObject(returnValue, _serviceLibrary);
		}
		public bool Remove_525503137(Guid id)
		{
			return ((IConnectionListBase)_baseObject).Remove(id);
		}
		public void Clear_154393090()
		{
			((IConnectionListBase)_baseObject).Clear();
		}
		public object GetItem_1556910887(int index)
		{
			var returnValue = ((IItemListBase<IConnection, ConnectionData>)_baseObject).GetItem(index);
			return IConnectionObjectCreator0.CreateGeneratedRemoteObject(returnValue, _serviceLibrary);
		}
		public object GetItemOrDefault_1213217267(int index)
		{
			var returnValue = ((IItemListBase<IConnection, ConnectionData>)_baseObject).GetItemOrDefault(index);
			return IConnectionObjectCreator0.CreateGeneratedRemoteObject(returnValue, _serviceLibrary);
		}
		public object GetItem_1237745835(Guid id)
		{
			var returnValue = ((IItemListBase<IConnection, ConnectionData>)_baseObject).GetItem(id);
			return IConnectionObjectCreator0.CreateGeneratedRemoteObject(returnValue, _serviceLibrary);
		}
		public object GetItemOrDefault_273877649(Guid id)
		{
			var returnValue = ((IItemListBase<IConnection, ConnectionData>)_baseObject).GetItemOrDefault(id);
			return IConnectionObjectCreator0.CreateGeneratedRemoteObject(returnValue, _serviceLibrary);
		}
		public IListContract<object> GetItems_980361569(Guid[] ids)
		{
			var returnValue = ((IItemListBase<IConnection, ConnectionData>)_baseObject).GetItems(ids);
			// ToList copies the returned items at call time, so the contract list is a snapshot.
			// The first converter turns each connection into a remote object when it is read, and
			// the second turns remote objects back into adapters when they are written through the
			// list.
			return CollectionAdapters.ToIListContract(returnValue.ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
		}
		public bool ContainsItem_205071909(Guid id)
		{
			return ((IItemListBase<IConnection, ConnectionData>)_baseObject).ContainsItem(id);
		}
		public List<ConnectionData> ExportData_1029105395()
		{
			return ((IExportData<List<ConnectionData>>)_baseObject).ExportData();
		}
		public object Parent
		{
			get
			{
				var returnValue = ((IItemListBase<IConnection, ConnectionData>)_baseObject).Parent;
				return IItemBaseObjectCreator0.CreateGeneratedRemoteObject(returnValue, _serviceLibrary);
			}
		}
		public IListContract<object> Items
		{
			get
			{
				var returnValue = ((IItemListBase<IConnection, ConnectionData>)_baseObject).Items;
				// Each read of Items builds a fresh snapshot in the same way as
				// GetItems_980361569, so every read costs a full copy of the list.
				return CollectionAdapters.ToIListContract(returnValue.ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
			}
		}
		public object Changing
		{
			get
			{
				var returnValue = ((IItemListBase<IConnection, ConnectionData>)_baseObject).Changing;
				// Each read wraps the current event source in a new contract object typed with the
				// list interface and ItemListEventArgs<IConnection>.
				return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>(returnValue, _serviceLibrary);
			}
		}
		public object Changed
		{
			get
			{
				var returnValue = ((IItemListBase<IConnection, ConnectionData>)_baseObject).Changed;
				return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>(returnValue, _serviceLibrary);
			}
		}
		public int Count
		{
			get
			{
				return ((IItemListBase<IConnection, ConnectionData>)_baseObject).Count;
			}
		}
		/// <summary>
		/// Reports false only when the constructor received a null list.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return null != _baseObject;
		}
		/// <summary>
		/// Runs once the last lifetime token on this contract is revoked. The remoting lease is
		/// unregistered, and any failure is ignored so cleanup continues. The lease's non-public
		/// Cancel method is then looked up by name and invoked if one is found; when none is found,
		/// the lease is left as is.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			var lease = (ILease)GetLifetimeService();
			if (lease != null)
			{
				try
				{
					lease.Unregister(this);
				}
				catch { /* Ignore */ }
				var cancelLeaseMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
				cancelLeaseMethod?.Invoke(lease, null);
			}
		}
	}
	/// <summary>
	/// Client-side half: implements the list interface by forwarding each member to the remote
	/// object and converting contract results back into interface views, so callers can use it like
	/// the real list.
	/// </summary>
	public class IEngineeringComponentConnectionList2GeneratedAdapter : IEngineeringComponentConnectionList2, IGeneratedTypesBase
	{
		/// <summary>
		/// Holds a lifetime token on the remote object for as long as this adapter lives; disposing
		/// it allows the remote object's final revoke to run once no other tokens remain.
		/// </summary>
		private ContractHandle _handle;

		private ServiceTypeLibrary _serviceLibrary;

		private IEngineeringComponentConnectionList2GeneratedRemoteObject _remoteObject;

		public IEngineeringComponentConnectionList2GeneratedAdapter(IEngineeringComponentConnectionList2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// A null remote object leaves the handle null, and every forwarding member would then
			// throw on use.
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;

		}
		public bool Move(int oldIndex, int newIndex)
		{
			return _remoteObject.Move_14306204(oldIndex, newIndex);
		}
		public IConnection Insert(int index, Guid sourceEngineeringComponent, Guid sourceConnector, Guid targetEngineeringComponent, Guid targetConnector)
		{
			var returnValue = _remoteObject.Insert_1175032095(index, sourceEngineeringComponent, sourceConnector, targetEngineeringComponent, targetConnector);
			// The cast expects the creator to return an IConnection; any other type throws
			// InvalidCastException here.
			return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IConnection Add(Guid sourceEngineeringComponent, Guid sourceConnector, Guid targetEngineeringComponent, Guid targetConnector)
		{
			var returnValue = _remoteObject.Add_1562262049(sourceEngineeringComponent, sourceConnector, targetEngineeringComponent, targetConnector);
			return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public bool Remove(Guid id)
		{
			return _remoteObject.Remove_525503137(id);
		}
		public void Clear()
		{
			_remoteObject.Clear_154393090();
		}
		public IConnection GetItem(int index)
		{
			var returnValue = _remoteObject.GetItem_1556910887(index);
			return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IConnection GetItemOrDefault(int index)
		{
			var returnValue = _remoteObject.GetItemOrDefault_1213217267(index);
			return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IConnection GetItem(Guid id)
		{
			var returnValue = _remoteObject.GetItem_1237745835(id);
			return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IConnection GetItemOrDefault(Guid id)
		{
			var returnValue = _remoteObject.GetItemOrDefault_273877649(id);
			return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IEnumerable<IConnection> GetItems(Guid[] ids)
		{
			var returnValue = _remoteObject.GetItems_980361569(ids);
			// ToIList wraps the contract list rather than copying it, with converters running
			// opposite to the remote side: contract items become adapters when read, and adapters
			// become remote objects when written.
			return CollectionAdapters.ToIList(returnValue, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IConnection>(adapter));
		}
		public bool ContainsItem(Guid id)
		{
			return _remoteObject.ContainsItem_205071909(id);
		}
		public List<ConnectionData> ExportData()
		{
			// The data list is passed through unchanged, with no conversion.
			var returnValue = _remoteObject.ExportData_1029105395();
			return returnValue;
		}
		public IItemBase Parent
		{
			get
			{
				var returnValue = _remoteObject.Parent;
				// The parent comes back as a general IItemBase adapter, not as a more specific
				// item type.
				return (IItemBase)IItemBaseObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
			}
		}
		public IEnumerable<IConnection> Items
		{
			get
			{
				var returnValue = _remoteObject.Items;
				return CollectionAdapters.ToIList(returnValue, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IConnection>(adapter));
			}
		}
		public IEventSource<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>> Changing
		{
			get
			{
				var returnValue = _remoteObject.Changing;
				return (IEventSource<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>)IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>(returnValue, _serviceLibrary);
			}
		}
		public IEventSource<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>> Changed
		{
			get
			{
				var returnValue = _remoteObject.Changed;
				return (IEventSource<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>)IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>(returnValue, _serviceLibrary);
			}
		}
		public int Count
		{
			get
			{
				// Not cached: every read asks the remote object, which in turn asks the wrapped
				// list.
				return _remoteObject.Count;
			}
		}
		public bool IsGeneratedPipeElementValid()
		{
			return null != _remoteObject;
		}
		/// <summary>
		/// Releases the lifetime token and drops the remote object, so IsGeneratedPipeElementValid
		/// returns false afterwards. Exceptions from disposal, including the one raised when the
		/// handle is null, are swallowed, so this step never throws.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (Exception) { } // ignore
			_remoteObject = null;
		}
		/// <summary>
		/// The finalizer calls Destroy, so the lifetime token is released even when nothing calls
		/// Destroy explicitly.
		/// </summary>
		~IEngineeringComponentConnectionList2GeneratedAdapter()
		{
			Destroy();
		}
	}
}
