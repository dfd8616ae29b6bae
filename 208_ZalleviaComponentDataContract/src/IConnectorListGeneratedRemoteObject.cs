/*
 * Serves an IConnectorList held on this side to callers across an add-in contract boundary, as the
 * object IConnectorListGeneratedAdapter forwards to. Each suffixed method casts _baseObject to the
 * interface that declares the member, calls it, and converts the result into something that can
 * cross back. Connectors go through IConnectorObjectCreator0.CreateGeneratedRemoteObject,
 * sequences become an IListContract over a copied list, and callback wrappers from the far side
 * are turned back into local delegates. As a ContractBase, the object is counted by the lifetime
 * tokens its callers acquire. When the last token is revoked, OnFinalRevoke also detaches it from
 * its remoting lease.
 */
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.ComponentData.Contract
{
  public class IConnectorListGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    /// <summary>
    /// All forwarded calls land on this list. Nothing here reassigns it, so its validity depends
    /// only on what the constructor received.
    /// </summary>
    private IConnectorList _baseObject;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
    public IConnectorListGeneratedRemoteObject(IConnectorList baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._baseObject = baseObject;
      this._serviceLibrary = serviceLibrary;
      // serviceLibrary is dereferenced here, so a null library fails at construction with
      // NullReferenceException. A null baseObject is accepted and fails only on the first
      // forwarded call.
      this._uiDispatcher = serviceLibrary.DispatcherService;
    }

    public object Add_871113217(Zallevia.Common.Contract.LocalizedString connectorName, ConnectorRole role, Guid connectionType, ConnectorConstraintList constraints, ConnectorActions actions)
    {
      // The return type is object. The adapter side rebuilds an IConnector from this value with
      // IConnectorObjectCreator0.CreateGeneratedAdapter, so the two creator calls must stay
      // paired.
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Add(connectorName, role, connectionType, constraints, actions), _serviceLibrary);
    }

    public object Add_1292333681(Guid connectorId, Zallevia.Common.Contract.LocalizedString connectorName, ConnectorRole role, Guid connectionType, ConnectorConstraintList constraints, ConnectorActions actions)
    {
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Add(connectorId, connectorName, role, connectionType, constraints, actions), _serviceLibrary);
    }

    public object GetConnector_293739674(string connectorDefaultName)
    {
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.GetConnector(connectorDefaultName), _serviceLibrary);
    }

    public IListContract<object> GetConnectors_1224879111(string connectorNameRegex, System.Nullable<ConnectorRole> role, System.Nullable<Guid> connectionType)
    {
      // Enumerable.ToList runs the query once here and copies the results, and the contract wraps
      // that copy. It therefore shows the matches at call time, and writes through it change only
      // the copy, not the base list. The converters mirror the adapter's: outgoing connectors
      // become remote objects and incoming ones become adapters.
      return CollectionAdapters.ToIListContract<IConnector, object>((System.Collections.Generic.IList<IConnector>) System.Linq.Enumerable.ToList(this._baseObject.GetConnectors(connectorNameRegex, role, connectionType)), (Converter<IConnector, object>) (realValue => (object) _serviceLibrary.CreateRemoteObject<IConnector>(realValue)), (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)));
    }

    public object Add_1918242522(Guid id, IItemListinitActionGeneratedRemoteObject0<IConnector> initAction)
    {
      // The wrapper received from the caller is turned back into a local delegate by
      // IItemListinitActionGeneratedAdapter0, and that object's Invoke is handed to the base list.
      // When the base list runs the init action, the call goes back across the boundary into the
      // caller's code. The wrapper number must match the one the adapter used for this overload.
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IConnector, ConnectorData>) this._baseObject).Add(id, (System.Action<IConnector>) new IItemListinitActionGeneratedAdapter0<IConnector>(initAction, this._serviceLibrary).Invoke), _serviceLibrary);
    }

    public object Add_1434895456(IItemListinitActionGeneratedRemoteObject1<IConnector> initAction)
    {
      // This follows Add_1918242522 without an id, using wrapper pair 1.
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IConnector, ConnectorData>) this._baseObject).Add((System.Action<IConnector>) new IItemListinitActionGeneratedAdapter1<IConnector>(initAction, this._serviceLibrary).Invoke), _serviceLibrary);
    }

    public object Add_871102711(ConnectorData data)
    {
      // The interface cast routes the call to the IItemList member that takes ConnectorData, and
      // the data arrives unwrapped.
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IConnector, ConnectorData>) this._baseObject).Add(data), _serviceLibrary);
    }

    public IListContract<object> AddRange_1624037667(ConnectorData[] data)
    {
      // AddRange's result is copied with ToList before wrapping. A lazily produced sequence is
      // therefore enumerated here, once, before the contract is returned.
      return CollectionAdapters.ToIListContract<IConnector, object>((System.Collections.Generic.IList<IConnector>) System.Linq.Enumerable.ToList(((IItemList<IConnector, ConnectorData>) this._baseObject).AddRange(data)), (Converter<IConnector, object>) (realValue => (object) _serviceLibrary.CreateRemoteObject<IConnector>(realValue)), (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)));
    }

    public object Insert_231375590(int index, Guid id, IItemListinitActionGeneratedRemoteObject4<IConnector> initAction)
    {
      // The Insert overloads follow the Add pattern with pairs 4 and 5. index is passed on
      // unchecked, so any range handling belongs to the base list.
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IConnector, ConnectorData>) this._baseObject).Insert(index, id, (System.Action<IConnector>) new IItemListinitActionGeneratedAdapter4<IConnector>(initAction, this._serviceLibrary).Invoke), _serviceLibrary);
    }

    public object Insert_433766800(int index, IItemListinitActionGeneratedRemoteObject5<IConnector> initAction)
    {
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IConnector, ConnectorData>) this._baseObject).Insert(index, (System.Action<IConnector>) new IItemListinitActionGeneratedAdapter5<IConnector>(initAction, this._serviceLibrary).Invoke), _serviceLibrary);
    }

    public object Insert_1163836663(int index, ConnectorData data)
    {
      // Only the inserted connector is converted; index and data go through unchanged.
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IConnector, ConnectorData>) this._baseObject).Insert(index, data), _serviceLibrary);
    }

    public IListContract<object> InsertRange_2036228025(int index, ConnectorData[] data)
    {
      return CollectionAdapters.ToIListContract<IConnector, object>((System.Collections.Generic.IList<IConnector>) System.Linq.Enumerable.ToList(((IItemList<IConnector, ConnectorData>) this._baseObject).InsertRange(index, data)), (Converter<IConnector, object>) (realValue => (object) _serviceLibrary.CreateRemoteObject<IConnector>(realValue)), (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)));
    }

    public bool Remove_525503137(Guid id)
    {
      // Boolean and void members need no conversion and forward straight to the base list.
      return ((IItemList<IConnector, ConnectorData>) this._baseObject).Remove(id);
    }

    public bool Remove_1335622553(int index)
    {
      return ((IItemList<IConnector, ConnectorData>) this._baseObject).Remove(index);
    }

    public bool RemoveRange_1745100160(int index, int count)
    {
      return ((IItemList<IConnector, ConnectorData>) this._baseObject).RemoveRange(index, count);
    }

    public bool RemoveMany_963805072(Guid[] ids)
    {
      return ((IItemList<IConnector, ConnectorData>) this._baseObject).RemoveMany(ids);
    }

    public object Replace_806088586(int index, ConnectorData data)
    {
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(((IItemList<IConnector, ConnectorData>) this._baseObject).Replace(index, data), _serviceLibrary);
    }

    public IListContract<object> ReplaceRange_1127433796(int index, ConnectorData[] data)
    {
      return CollectionAdapters.ToIListContract<IConnector, object>((System.Collections.Generic.IList<IConnector>) System.Linq.Enumerable.ToList(((IItemList<IConnector, ConnectorData>) this._baseObject).ReplaceRange(index, data)), (Converter<IConnector, object>) (realValue => (object) _serviceLibrary.CreateRemoteObject<IConnector>(realValue)), (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)));
    }

    public IListContract<object> ReplaceMany_1210805616((Guid, ConnectorData)[] items)
    {
      // The tuples of id and ConnectorData pass through unchanged; only the returned connectors
      // are wrapped.
      return CollectionAdapters.ToIListContract<IConnector, object>((System.Collections.Generic.IList<IConnector>) System.Linq.Enumerable.ToList(((IItemList<IConnector, ConnectorData>) this._baseObject).ReplaceMany(items)), (Converter<IConnector, object>) (realValue => (object) _serviceLibrary.CreateRemoteObject<IConnector>(realValue)), (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)));
    }

    public bool Move_14306204(int oldIndex, int newIndex)
    {
      return ((IItemList<IConnector, ConnectorData>) this._baseObject).Move(oldIndex, newIndex);
    }

    public void Clear_154393090()
    {
      ((IItemList<IConnector, ConnectorData>) this._baseObject).Clear();
    }

    public object GetItem_983825642(int index)
    {
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IConnector, ConnectorData>) this._baseObject).GetItem(index), _serviceLibrary);
    }

    public object GetItemOrDefault_1419454650(int index)
    {
      // A null from GetItemOrDefault is handed to IConnectorObjectCreator0 as it is, and whatever
      // that returns for null is what the caller receives.
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IConnector, ConnectorData>) this._baseObject).GetItemOrDefault(index), _serviceLibrary);
    }

    public object GetItem_1850953098(Guid id)
    {
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IConnector, ConnectorData>) this._baseObject).GetItem(id), _serviceLibrary);
    }

    public object GetItemOrDefault_400681522(Guid id)
    {
      return IConnectorObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IConnector, ConnectorData>) this._baseObject).GetItemOrDefault(id), _serviceLibrary);
    }

    public IListContract<object> GetItems_420060278(Guid[] ids)
    {
      return CollectionAdapters.ToIListContract<IConnector, object>((System.Collections.Generic.IList<IConnector>) System.Linq.Enumerable.ToList(((IItemListBase<IConnector, ConnectorData>) this._baseObject).GetItems(ids)), (Converter<IConnector, object>) (realValue => (object) _serviceLibrary.CreateRemoteObject<IConnector>(realValue)), (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)));
    }

    public bool ContainsItem_205071909(Guid id)
    {
      return ((IItemListBase<IConnector, ConnectorData>) this._baseObject).ContainsItem(id);
    }

    public System.Collections.Generic.List<ConnectorData> ExportData_1038085654()
    {
      // The ConnectorData list is returned directly, with no per-item wrapping.
      return ((IExportData<System.Collections.Generic.List<ConnectorData>>) this._baseObject).ExportData();
    }

    public void ImportData_1220727858(System.Collections.Generic.IEnumerable<ConnectorData> data)
    {
      ((IImportData<System.Collections.Generic.IEnumerable<ConnectorData>>) this._baseObject).ImportData(data);
    }

    public object Parent
    {
      get
      {
        // Parent goes through IItemBaseObjectCreator0, matching the adapter's IItemBase
        // conversion.
        return IItemBaseObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IConnector, ConnectorData>) this._baseObject).Parent, _serviceLibrary);
      }
    }

    public IListContract<object> Items
    {
      get
      {
        // Each read copies Items into a new list, so every call returns a separate snapshot
        // contract.
        return CollectionAdapters.ToIListContract<IConnector, object>((System.Collections.Generic.IList<IConnector>) System.Linq.Enumerable.ToList(((IItemListBase<IConnector, ConnectorData>) this._baseObject).Items), (Converter<IConnector, object>) (realValue => (object) _serviceLibrary.CreateRemoteObject<IConnector>(realValue)), (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)));
      }
    }

    public object Changing
    {
      get
      {
        // The event source is passed as object to IEventSourceObjectCreator2, and a new wrapper is
        // created on every read.
        return global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IConnector, ConnectorData>, ItemListEventArgs<IConnector>>((object) ((IItemListBase<IConnector, ConnectorData>) this._baseObject).Changing, this._serviceLibrary);
      }
    }

    public object Changed
    {
      get
      {
        return global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IConnector, ConnectorData>, ItemListEventArgs<IConnector>>((object) ((IItemListBase<IConnector, ConnectorData>) this._baseObject).Changed, this._serviceLibrary);
      }
    }

    public int Count
    {
      get
      {
        return ((IItemListBase<IConnector, ConnectorData>) this._baseObject).Count;
      }
    }

    public bool IsGeneratedPipeElementValid()
    {
      // Returns true when a base object was supplied, since this class never clears _baseObject.
      if ((object) this._baseObject != null)
        return true;
      else
        return false;
    }

    protected override void OnFinalRevoke()
    {
      // ContractBase calls this once the last lifetime token is revoked. The base implementation
      // runs before the lease cleanup below.
      base.OnFinalRevoke();
      object objectRef = (object) this.GetLifetimeService();
      // Without an ILease there is nothing to detach, and the method ends here.
      if (!(objectRef is ILease remoteLifetime))
        return;

      // First this object is removed as a sponsor of its own lease, with any failure ignored so
      // cleanup continues. Then reflection finds the first non-public instance method named Cancel
      // on the lease's runtime type and invokes it with no arguments. If no such method exists,
      // the null-conditional call does nothing.
      try
      {
        remoteLifetime.Unregister((ISponsor) this);
      }
      catch
      {
      }
      ((IEnumerable<MethodInfo>) remoteLifetime.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)).FirstOrDefault<MethodInfo>((Func<MethodInfo, bool>) (info=> info.Name == "Cancel"))?.Invoke((object) remoteLifetime, (object[]) null);
    }
  }
}
