/*
 * Exposes an engineering-component connection list to the contract side of an add-in pipeline. The
 * remote object keeps the real list and forwards every member to it under a suffixed name. It
 * wraps each returned connection, parent and event source with an object creator, and each item
 * sequence with a list-contract adapter driven by the service library. It offers add, remove,
 * clear, lookup and export, but no insert or move. When the last lifetime token is revoked, its
 * lease is unregistered and cancelled.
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
	public class IEngineeringComponentConnectionListGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		private IEngineeringComponentConnectionList _baseObject;

		private ServiceTypeLibrary _serviceLibrary;

		private readonly IDispatcherService _uiDispatcher;

		/// <summary>
		/// serviceLibrary must be non-null, because its DispatcherService is read immediately. A
		/// null baseObject is accepted, and IsGeneratedPipeElementValid later reports it.
		/// </summary>
		public IEngineeringComponentConnectionListGeneratedRemoteObject(IEngineeringComponentConnectionList baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		public object Add_1562262049(Guid sourceEngineeringComponent, Guid sourceConnector, Guid targetEngineeringComponent, Guid targetConnector)
		{
			// Add is called on the list directly; the members below cast to the base interface
			// whose member each of them calls.
			var returnValue = _baseObject.Add(sourceEngineeringComponent, sourceConnector, targetEngineeringComponent, targetConnector);
			// The new connection leaves as a contract object made by IConnectionObjectCreator0,
			// never as the live connection.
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
			// The items are copied with ToList before wrapping, so the returned contract list
			// reflects the list only as it was at the moment of the call.
			return CollectionAdapters.ToIListContract(returnValue.ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
		}
		public bool ContainsItem_205071909(Guid id)
		{
			return ((IItemListBase<IConnection, ConnectionData>)_baseObject).ContainsItem(id);
		}
		public List<ConnectionData> ExportData_1029105395()
		{
			// Exported data goes out as a plain list of ConnectionData, with no wrapping.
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
				// Each read of Items builds a new snapshot, just as GetItems_980361569 does.
				return CollectionAdapters.ToIListContract(returnValue.ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
			}
		}
		public object Changing
		{
			get
			{
				var returnValue = ((IItemListBase<IConnection, ConnectionData>)_baseObject).Changing;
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
		public bool IsGeneratedPipeElementValid()
		{
			return null != _baseObject;
		}
		/// <summary>
		/// Final cleanup after the last lifetime token is gone. Lease unregistration failures are
		/// ignored, and the lease's non-public Cancel method is invoked by reflection only when a
		/// method with that name exists.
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
}
