/*
 * Presents a connector list that lives across an add-in contract boundary to callers on this side
 * as an ordinary IConnectorList. Every member forwards to the paired remote object under a
 * suffixed method name and then turns the results back into local types. Single connectors go
 * through IConnectorObjectCreator0, sequences become CollectionAdapters views whose converters
 * call the service library, and ConnectorData values pass unwrapped. Callbacks travelling the
 * other way are first wrapped in matching remote-object classes. A ContractHandle taken at
 * construction holds a lifetime token on the remote object until Destroy disposes it, and the
 * finalizer also calls Destroy.
 */
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract
{
  public class IConnectorListGeneratedAdapter : IConnectorList, IItemList<IConnector, ConnectorData>, IItemListBase<IConnector, ConnectorData>, IExportData<System.Collections.Generic.List<ConnectorData>>, IImportData<System.Collections.Generic.IEnumerable<ConnectorData>>, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    /// <summary>
    /// Holds a lifetime token on _remoteObject for as long as this adapter keeps it; it is null
    /// when the constructor received a null remote object.
    /// </summary>
    private System.AddIn.Pipeline.ContractHandle _handle;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    /// <summary>
    /// Every forwarded call goes to this object. Destroy sets it to null, after which members throw
    /// NullReferenceException and IsGeneratedPipeElementValid returns false.
    /// </summary>
    private IConnectorListGeneratedRemoteObject _remoteObject;
    public IConnectorListGeneratedAdapter(IConnectorListGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._remoteObject = remoteObject;
      this._serviceLibrary = serviceLibrary;
      // A null remoteObject is accepted and leaves _handle null, so the adapter starts out invalid
      // instead of failing here. ContractHandle needs the object as an IContract to acquire its
      // token, hence the cast.
      this._handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle((System.AddIn.Contract.IContract) remoteObject) : (System.AddIn.Pipeline.ContractHandle) null;
    }

    public IConnector Add(Zallevia.Common.Contract.LocalizedString connectorName, ConnectorRole role, Guid connectionType, ConnectorConstraintList constraints, ConnectorActions actions)
    {
      // The remote call returns an untyped object, and IConnectorObjectCreator0 turns it into an
      // IConnector using the same service library. The suffixed remote name must match the one
      // declared on IConnectorListGeneratedRemoteObject exactly, or the call no longer resolves.
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Add_871113217(connectorName, role, connectionType, constraints, actions), this._serviceLibrary);
    }

    public IConnector Add(Guid connectorId, Zallevia.Common.Contract.LocalizedString connectorName, ConnectorRole role, Guid connectionType, ConnectorConstraintList constraints, ConnectorActions actions)
    {
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Add_1292333681(connectorId, connectorName, role, connectionType, constraints, actions), this._serviceLibrary);
    }

    public IConnector GetConnector(string connectorDefaultName)
    {
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.GetConnector_293739674(connectorDefaultName), this._serviceLibrary);
    }

    public System.Collections.Generic.IEnumerable<IConnector> GetConnectors(string connectorNameRegex, System.Nullable<ConnectorRole> role, System.Nullable<Guid> connectionType)
    {
      // Returns a list view over the remote IListContract, not a copy. Reading an element converts
      // it with CreateAdapterObject, and anything written into the view is converted back with
      // CreateRemoteObject. Both nullable filters are passed through unchanged.
      return CollectionAdapters.ToIList<object, IConnector>((IListContract<object>) this._remoteObject.GetConnectors_1224879111(connectorNameRegex, role, connectionType), (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)), (Converter<IConnector, object>) (adapter => (object) this._serviceLibrary.CreateRemoteObject<IConnector>(adapter)));
    }

    public IConnector Add(Guid id, System.Action<IConnector> initAction)
    {
      // initAction is a local delegate, so it is wrapped in
      // IItemListinitActionGeneratedRemoteObject0 before being sent. On the other side,
      // Add_1918242522 unwraps it with the adapter class of the same number. Each Add and Insert
      // overload with a callback uses its own numbered pair (0, 1, 4, 5), and the numbers on both
      // sides must stay aligned.
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Add_1918242522(id, new IItemListinitActionGeneratedRemoteObject0<IConnector>(initAction, this._serviceLibrary)), this._serviceLibrary);
    }

    public IConnector Add(System.Action<IConnector> initAction)
    {
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Add_1434895456(new IItemListinitActionGeneratedRemoteObject1<IConnector>(initAction, this._serviceLibrary)), this._serviceLibrary);
    }

    public IConnector Add(ConnectorData data)
    {
      // ConnectorData crosses as it is, with no wrapper; only the returned connector is converted.
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Add_871102711(data), this._serviceLibrary);
    }

    public System.Collections.Generic.IEnumerable<IConnector> AddRange(ConnectorData[] data)
    {
      // Uses the same view conversion as GetConnectors. The remote side builds the contract from
      // whatever AddRange returned there.
      return CollectionAdapters.ToIList<object, IConnector>((IListContract<object>) this._remoteObject.AddRange_1624037667(data), (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)), (Converter<IConnector, object>) (adapter => (object) this._serviceLibrary.CreateRemoteObject<IConnector>(adapter)));
    }

    public IConnector Insert(int index, Guid id, System.Action<IConnector> initAction)
    {
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Insert_231375590(index, id, new IItemListinitActionGeneratedRemoteObject4<IConnector>(initAction, this._serviceLibrary)), this._serviceLibrary);
    }

    public IConnector Insert(int index, System.Action<IConnector> initAction)
    {
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Insert_433766800(index, new IItemListinitActionGeneratedRemoteObject5<IConnector>(initAction, this._serviceLibrary)), this._serviceLibrary);
    }

    public IConnector Insert(int index, ConnectorData data)
    {
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Insert_1163836663(index, data), this._serviceLibrary);
    }

    public System.Collections.Generic.IEnumerable<IConnector> InsertRange(int index, ConnectorData[] data)
    {
      return CollectionAdapters.ToIList<object, IConnector>((IListContract<object>) this._remoteObject.InsertRange_2036228025(index, data), (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)), (Converter<IConnector, object>) (adapter => (object) this._serviceLibrary.CreateRemoteObject<IConnector>(adapter)));
    }

    public bool Remove(Guid id)
    {
      // Results from the remove, move, clear, count and contains members are plain values and pass
      // through without conversion.
      return this._remoteObject.Remove_525503137(id);
    }

    public bool Remove(int index)
    {
      return this._remoteObject.Remove_1335622553(index);
    }

    public bool RemoveRange(int index, int count)
    {
      return this._remoteObject.RemoveRange_1745100160(index, count);
    }

    public bool RemoveMany(Guid[] ids)
    {
      return this._remoteObject.RemoveMany_963805072(ids);
    }

    public IConnector Replace(int index, ConnectorData data)
    {
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Replace_806088586(index, data), this._serviceLibrary);
    }

    public System.Collections.Generic.IEnumerable<IConnector> ReplaceRange(int index, ConnectorData[] data)
    {
      return CollectionAdapters.ToIList<object, IConnector>((IListContract<object>) this._remoteObject.ReplaceRange_1127433796(index, data), (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)), (Converter<IConnector, object>) (adapter => (object) this._serviceLibrary.CreateRemoteObject<IConnector>(adapter)));
    }

    public System.Collections.Generic.IEnumerable<IConnector> ReplaceMany((Guid, ConnectorData)[] items)
    {
      return CollectionAdapters.ToIList<object, IConnector>((IListContract<object>) this._remoteObject.ReplaceMany_1210805616(items), (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)), (Converter<IConnector, object>) (adapter => (object) this._serviceLibrary.CreateRemoteObject<IConnector>(adapter)));
    }

    public bool Move(int oldIndex, int newIndex)
    {
      return this._remoteObject.Move_14306204(oldIndex, newIndex);
    }

    public void Clear()
    {
      this._remoteObject.Clear_154393090();
    }

    public IConnector GetItem(int index)
    {
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.GetItem_983825642(index), this._serviceLibrary);
    }

    public IConnector GetItemOrDefault(int index)
    {
      // The result of GetItemOrDefault_1419454650 goes to IConnectorObjectCreator0 without any
      // check here, so a missing index is handled by those two calls.
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.GetItemOrDefault_1419454650(index), this._serviceLibrary);
    }

    public IConnector GetItem(Guid id)
    {
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.GetItem_1850953098(id), this._serviceLibrary);
    }

    public IConnector GetItemOrDefault(Guid id)
    {
      return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(this._remoteObject.GetItemOrDefault_400681522(id), this._serviceLibrary);
    }

    public System.Collections.Generic.IEnumerable<IConnector> GetItems(Guid[] ids)
    {
      return CollectionAdapters.ToIList<object, IConnector>((IListContract<object>) this._remoteObject.GetItems_420060278(ids), (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)), (Converter<IConnector, object>) (adapter => (object) this._serviceLibrary.CreateRemoteObject<IConnector>(adapter)));
    }

    public bool ContainsItem(Guid id)
    {
      return this._remoteObject.ContainsItem_205071909(id);
    }

    public System.Collections.Generic.List<ConnectorData> ExportData()
    {
      // Export and import exchange ConnectorData collections directly, and nothing is wrapped in
      // either direction.
      return this._remoteObject.ExportData_1038085654();
    }

    public void ImportData(System.Collections.Generic.IEnumerable<ConnectorData> data)
    {
      this._remoteObject.ImportData_1220727858(data);
    }

    public IItemBase Parent
    {
      get
      {
        // Parent is converted as an IItemBase through IItemBaseObjectCreator0, not as a connector.
        return (IItemBase) IItemBaseObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Parent, this._serviceLibrary);
      }
    }

    public System.Collections.Generic.IEnumerable<IConnector> Items
    {
      get
      {
        // Each read of Items asks the remote side again and returns a fresh view over the contract
        // it sends back.
        return CollectionAdapters.ToIList<object, IConnector>((IListContract<object>) this._remoteObject.Items, (Converter<object, IConnector>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject)), (Converter<IConnector, object>) (adapter => (object) this._serviceLibrary.CreateRemoteObject<IConnector>(adapter)));
      }
    }

    public IEventSource<IItemListBase<IConnector, ConnectorData>, ItemListEventArgs<IConnector>> Changing
    {
      get
      {
        // Every read builds a new event-source wrapper through IEventSourceObjectCreator2, because
        // this class keeps no cached instance. Changed below works the same way.
        return (IEventSource<IItemListBase<IConnector, ConnectorData>, ItemListEventArgs<IConnector>>) IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IConnector, ConnectorData>, ItemListEventArgs<IConnector>>(this._remoteObject.Changing, this._serviceLibrary);
      }
    }

    public IEventSource<IItemListBase<IConnector, ConnectorData>, ItemListEventArgs<IConnector>> Changed
    {
      get
      {
        return (IEventSource<IItemListBase<IConnector, ConnectorData>, ItemListEventArgs<IConnector>>) IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IConnector, ConnectorData>, ItemListEventArgs<IConnector>>(this._remoteObject.Changed, this._serviceLibrary);
      }
    }

    public int Count
    {
      get
      {
        // Each read is a call to the remote object, not a stored value.
        return this._remoteObject.Count;
      }
    }

    public bool IsGeneratedPipeElementValid()
    {
      // Returns true only while _remoteObject is set, that is, from construction with a non-null
      // remote object until Destroy.
      if (this._remoteObject != null)
        return true;
      else
        return false;
    }

    public void Destroy()
    {
      // Any exception from disposing, including the one a null _handle causes, is swallowed. As a
      // result, neither Destroy nor the finalizer that calls it throws.
      try
      {
        this._handle.Dispose();
      }
      catch (Exception ex)
      {
      }
      // Clearing the reference turns later member calls into NullReferenceException and makes
      // IsGeneratedPipeElementValid report false.
      this._remoteObject = null;
    }

    ~IConnectorListGeneratedAdapter()
    {
      // Runs Destroy when the adapter is collected, so the lifetime token is released even if no
      // caller ran Destroy.
      this.Destroy();
    }
  }
}
