/*
 * Gives the client side of an add-in pipeline an IEngineeringComponentList backed by a remote
 * object on the other side. Each member calls the remote object's counterpart under a suffixed
 * name and turns the result back into interface views. Single components go through
 * IEngineeringComponentObjectCreator0 and sequences through CollectionAdapters.ToIList, while the
 * parent and the change events go through their own creators. Delegates passed to Add and Insert
 * are first wrapped in generated remote objects so they can be sent. A ContractHandle keeps the
 * remote object alive until Destroy or the finalizer releases it.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.ComponentData.Contract
{
	public class IEngineeringComponentListGeneratedAdapter : IEngineeringComponentList, IGeneratedTypesBase
	{
		/// <summary>
		/// Lifetime token on the remote object; while it is held, the remote object stays alive,
		/// and Destroy releases it.
		/// </summary>
		private ContractHandle _handle;

		private ServiceTypeLibrary _serviceLibrary;

		private IEngineeringComponentListGeneratedRemoteObject _remoteObject;

		public IEngineeringComponentListGeneratedAdapter(IEngineeringComponentListGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// With a null remote object no handle is made; IsGeneratedPipeElementValid then
			// returns false and the forwarding members throw on use.
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;

		}
		public IEngineeringComponent Add(Guid id, Action<IEngineeringComponent> initAction)
		{
			// Each call wraps the init action in a fresh IItemListinitActionGeneratedRemoteObject0
			// bound to the service library. Each overload uses its own wrapper type (0 for Add
			// with an id, 1 for Add without, 4 and 5 for the matching Insert pair), and each
			// remote method takes the wrapper type used here.
			var returnValue = _remoteObject.Add_1553730718(id, new IItemListinitActionGeneratedRemoteObject0<IEngineeringComponent>(initAction, _serviceLibrary));
			return (IEngineeringComponent)IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IEngineeringComponent Add(Action<IEngineeringComponent> initAction)
		{
			var returnValue = _remoteObject.Add_1408921414(new IItemListinitActionGeneratedRemoteObject1<IEngineeringComponent>(initAction, _serviceLibrary));
			return (IEngineeringComponent)IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IEngineeringComponent Add(EngineeringComponentData data)
		{
			// Data-based Add sends the EngineeringComponentData as is; only the returned component
			// is converted into an adapter.
			var returnValue = _remoteObject.Add_353369699(data);
			return (IEngineeringComponent)IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IEnumerable<IEngineeringComponent> AddRange(EngineeringComponentData[] data)
		{
			var returnValue = _remoteObject.AddRange_1689759005(data);
			// The returned list is a view over the contract list that converts each item to an
			// IEngineeringComponent adapter when it is read, rather than converting all items up
			// front.
			return CollectionAdapters.ToIList(returnValue, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IEngineeringComponent>(adapter));
		}
		public IEngineeringComponent Insert(int index, Guid id, Action<IEngineeringComponent> initAction)
		{
			var returnValue = _remoteObject.Insert_242777106(index, id, new IItemListinitActionGeneratedRemoteObject4<IEngineeringComponent>(initAction, _serviceLibrary));
			return (IEngineeringComponent)IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IEngineeringComponent Insert(int index, Action<IEngineeringComponent> initAction)
		{
			var returnValue = _remoteObject.Insert_1539897942(index, new IItemListinitActionGeneratedRemoteObject5<IEngineeringComponent>(initAction, _serviceLibrary));
			return (IEngineeringComponent)IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IEngineeringComponent Insert(int index, EngineeringComponentData data)
		{
			var returnValue = _remoteObject.Insert_1146484493(index, data);
			return (IEngineeringComponent)IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IEnumerable<IEngineeringComponent> InsertRange(int index, EngineeringComponentData[] data)
		{
			var returnValue = _remoteObject.InsertRange_482677257(index, data);
			return CollectionAdapters.ToIList(returnValue, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IEngineeringComponent>(adapter));
		}
		public bool Remove(Guid id)
		{
			// Remove is overloaded by Guid and by index, and the two go to different suffixed
			// remote methods, so the argument type decides which removal runs.
			return _remoteObject.Remove_525503137(id);
		}
		public bool Remove(int index)
		{
			return _remoteObject.Remove_1335622553(index);
		}
		public bool RemoveRange(int index, int count)
		{
			// No range checking happens here; index and count are passed through as given.
			return _remoteObject.RemoveRange_1745100160(index, count);
		}
		public bool RemoveMany(Guid[] ids)
		{
			return _remoteObject.RemoveMany_963805072(ids);
		}
		public IEngineeringComponent Replace(int index, EngineeringComponentData data)
		{
			var returnValue = _remoteObject.Replace_764503250(index, data);
			return (IEngineeringComponent)IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IEnumerable<IEngineeringComponent> ReplaceRange(int index, EngineeringComponentData[] data)
		{
			var returnValue = _remoteObject.ReplaceRange_1507495672(index, data);
			return CollectionAdapters.ToIList(returnValue, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IEngineeringComponent>(adapter));
		}
		public IEnumerable<IEngineeringComponent> ReplaceMany((Guid, EngineeringComponentData)[] items)
		{
			// The (Guid, EngineeringComponentData) tuple array is passed as is, and the replaced
			// components come back as a converted list view.
			var returnValue = _remoteObject.ReplaceMany_239974510(items);
			return CollectionAdapters.ToIList(returnValue, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IEngineeringComponent>(adapter));
		}
		public bool Move(int oldIndex, int newIndex)
		{
			// Both indexes are forwarded unchanged, and the remote side's bool result is returned
			// as is.
			return _remoteObject.Move_14306204(oldIndex, newIndex);
		}
		public void Clear()
		{
			_remoteObject.Clear_154393090();
		}
		public IEngineeringComponent GetItem(int index)
		{
			// The index-based and Guid-based lookups each call their own suffixed remote method,
			// so the argument type picks the path here as well.
			var returnValue = _remoteObject.GetItem_1875842205(index);
			return (IEngineeringComponent)IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IEngineeringComponent GetItemOrDefault(int index)
		{
			var returnValue = _remoteObject.GetItemOrDefault_1890636869(index);
			return (IEngineeringComponent)IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IEngineeringComponent GetItem(Guid id)
		{
			var returnValue = _remoteObject.GetItem_897827891(id);
			return (IEngineeringComponent)IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IEngineeringComponent GetItemOrDefault(Guid id)
		{
			var returnValue = _remoteObject.GetItemOrDefault_1646884443(id);
			return (IEngineeringComponent)IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
		}
		public IEnumerable<IEngineeringComponent> GetItems(Guid[] ids)
		{
			var returnValue = _remoteObject.GetItems_896245539(ids);
			return CollectionAdapters.ToIList(returnValue, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IEngineeringComponent>(adapter));
		}
		public bool ContainsItem(Guid id)
		{
			return _remoteObject.ContainsItem_205071909(id);
		}
		public List<EngineeringComponentData> ExportData()
		{
			var returnValue = _remoteObject.ExportData_1203965803();
			// The exported list is returned as received from the remote object, with no
			// conversion.
			return returnValue;
		}
		public void ImportData(IEnumerable<EngineeringComponentData> data)
		{
			// The data sequence is handed to the remote object unchanged.
			_remoteObject.ImportData_1881656957(data);
		}
		public IItemBase Parent
		{
			get
			{
				var returnValue = _remoteObject.Parent;
				return (IItemBase)IItemBaseObjectCreator0.CreateGeneratedAdapter(returnValue, _serviceLibrary);
			}
		}
		public IEnumerable<IEngineeringComponent> Items
		{
			get
			{
				var returnValue = _remoteObject.Items;
				// Every read of Items fetches a new contract list from the remote object and wraps
				// it in a new view.
				return CollectionAdapters.ToIList(returnValue, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IEngineeringComponent>(adapter));
			}
		}
		public IEventSource<IItemListBase<IEngineeringComponent, EngineeringComponentData>, ItemListEventArgs<IEngineeringComponent>> Changing
		{
			get
			{
				var returnValue = _remoteObject.Changing;
				// A new event-source adapter is built on every read of Changing, typed for the
				// engineering-component list and ItemListEventArgs<IEngineeringComponent>.
				return (IEventSource<IItemListBase<IEngineeringComponent, EngineeringComponentData>, ItemListEventArgs<IEngineeringComponent>>)IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IEngineeringComponent, EngineeringComponentData>, ItemListEventArgs<IEngineeringComponent>>(returnValue, _serviceLibrary);
			}
		}
		public IEventSource<IItemListBase<IEngineeringComponent, EngineeringComponentData>, ItemListEventArgs<IEngineeringComponent>> Changed
		{
			get
			{
				var returnValue = _remoteObject.Changed;
				return (IEventSource<IItemListBase<IEngineeringComponent, EngineeringComponentData>, ItemListEventArgs<IEngineeringComponent>>)IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IEngineeringComponent, EngineeringComponentData>, ItemListEventArgs<IEngineeringComponent>>(returnValue, _serviceLibrary);
			}
		}
		public int Count
		{
			get
			{
				// Not cached: every read crosses the boundary to the remote object.
				return _remoteObject.Count;
			}
		}
		public bool IsGeneratedPipeElementValid()
		{
			return null != _remoteObject;
		}
		/// <summary>
		/// Disposal errors are swallowed, including the exception raised when the handle is null,
		/// so Destroy never throws from that step. Clearing the remote object afterwards makes
		/// IsGeneratedPipeElementValid return false.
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
		/// The finalizer runs Destroy, so the lifetime token is released even if Destroy is never
		/// called.
		/// </summary>
		~IEngineeringComponentListGeneratedAdapter()
		{
			Destroy();
		}
	}
}
