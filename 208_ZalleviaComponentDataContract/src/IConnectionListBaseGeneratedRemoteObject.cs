/*
 * Exposes a connection list across an add-in contract boundary by forwarding each call to the
 * wrapped IConnectionListBase. Any connection, parent or event source the list returns is handed
 * to a creator or to the service library, so only wrapped objects leave, typed as object or as an
 * IListContract. Plain values such as Guid, bool, int and the exported ConnectionData list are
 * returned as they come. When the last lifetime token on this ContractBase is revoked,
 * OnFinalRevoke detaches it from its remoting lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.AddIn.Contract.Collections;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Threading;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract
{
  public class IConnectionListBaseGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
  {
    private IConnectionListBase _baseObject;
    private ServiceTypeLibrary _serviceLibrary;

    /// <summary>
    /// The class never disposes the dispatcher it takes from the service library, and the attribute
    /// keeps the CA2213 code-analysis rule from flagging that.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_uiDispatcher")]
    private readonly IDispatcherService _uiDispatcher;

    /// <summary>
    /// A null baseObject is stored as is and later makes IsGeneratedPipeElementValid return false.
    /// A null serviceLibrary fails here, because its DispatcherService is read at once.
    /// </summary>
    public IConnectionListBaseGeneratedRemoteObject(IConnectionListBase baseObject, ServiceTypeLibrary serviceLibrary)
    {
      this._baseObject = baseObject;
      this._serviceLibrary = serviceLibrary;
      this._uiDispatcher = serviceLibrary.DispatcherService;
    }

    public bool Remove_525503137(Guid id)
    {
      return this._baseObject.Remove(id);
    }

    public void Clear_154393090()
    {
      this._baseObject.Clear();
    }

    /// <summary>
    /// Index and Guid lookups go through an explicit cast to IItemListBase&lt;IConnection,
    /// ConnectionData&gt;. The connection found is wrapped by IConnectionObjectCreator0 with the
    /// same service library and returned as object.
    /// </summary>
    public object GetItem_1556910887(int index)
    {
      return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IConnection, ConnectionData>) this._baseObject).GetItem(index), this._serviceLibrary);
    }

    public object GetItemOrDefault_1213217267(int index)
    {
      return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IConnection, ConnectionData>) this._baseObject).GetItemOrDefault(index), this._serviceLibrary);
    }

    public object GetItem_1237745835(Guid id)
    {
      return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IConnection, ConnectionData>) this._baseObject).GetItem(id), this._serviceLibrary);
    }

    public object GetItemOrDefault_273877649(Guid id)
    {
      return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IConnection, ConnectionData>) this._baseObject).GetItemOrDefault(id), this._serviceLibrary);
    }

    public System.AddIn.Contract.IListContract<object> GetItems_980361569(Guid[] ids)
    {
      // ToList copies the matched connections into a new list at call time. The contract adapter
      // pairs that list with two converters: CreateRemoteObject wraps outgoing items, and
      // CreateAdapterObject turns objects coming back into IConnection.
      return CollectionAdapters.ToIListContract<IConnection, object>((IList<IConnection>) ((IItemListBase<IConnection, ConnectionData>) this._baseObject).GetItems(ids).ToList<IConnection>(), (Converter<IConnection, object>) (realValue => (object) this._serviceLibrary.CreateRemoteObject<IConnection>(realValue)), (Converter<object, IConnection>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject)));
    }

    public bool ContainsItem_205071909(Guid id)
    {
      return ((IItemListBase<IConnection, ConnectionData>) this._baseObject).ContainsItem(id);
    }

    public List<ConnectionData> ExportData_1029105395()
    {
      return ((IExportData<List<ConnectionData>>) this._baseObject).ExportData();
    }

    public object Parent
    {
      get
      {
        return (object) IItemBaseObjectCreator0.CreateGeneratedRemoteObject(((IItemListBase<IConnection, ConnectionData>) this._baseObject).Parent, this._serviceLibrary);
      }
    }

    public System.AddIn.Contract.IListContract<object> Items
    {
      get
      {
        // Uses the same conversion as GetItems, over a copy of the items held when the property is
        // read, so items added later do not appear in the returned contract.
        return CollectionAdapters.ToIListContract<IConnection, object>((IList<IConnection>) ((IItemListBase<IConnection, ConnectionData>) this._baseObject).Items.ToList<IConnection>(), (Converter<IConnection, object>) (realValue => (object) this._serviceLibrary.CreateRemoteObject<IConnection>(realValue)), (Converter<object, IConnection>) (generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject)));
      }
    }

    public object Changing
    {
      get
      {
        // The event source is boxed and passed to IEventSourceObjectCreator2, typed by the list
        // interface and ItemListEventArgs<IConnection>. The creator is called again on every read.
        return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>((object) ((IItemListBase<IConnection, ConnectionData>) this._baseObject).Changing, this._serviceLibrary);
      }
    }

    public object Changed
    {
      get
      {
        return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>((object) ((IItemListBase<IConnection, ConnectionData>) this._baseObject).Changed, this._serviceLibrary);
      }
    }

    public int Count
    {
      get
      {
        return ((IItemListBase<IConnection, ConnectionData>) this._baseObject).Count;
      }
    }

    public bool IsGeneratedPipeElementValid()
    {
      return this._baseObject != null;
    }

    protected override void OnFinalRevoke()
    {
      base.OnFinalRevoke();
      // This is the lease of this marshal-by-reference object. When there is no lease, there is
      // nothing to detach.
      ILease lifetimeService = (ILease) this.GetLifetimeService();
      if (lifetimeService == null)
        return;
      try
      {
        // The object is removed as sponsor of its own lease, and any exception is swallowed so the
        // lookup below still runs.
        lifetimeService.Unregister((ISponsor) this);
      }
      catch
      {
      }
      // The lease's runtime type is searched for a non-public instance method named Cancel. The
      // first match, if any, is invoked with no arguments; otherwise the method ends here.
      MethodInfo methodInfo = ((IEnumerable<MethodInfo>) lifetimeService.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)).FirstOrDefault<MethodInfo>((Func<MethodInfo, bool>) (info => info.Name == "Cancel"));
      if (methodInfo == null)
        return;
      methodInfo.Invoke((object) lifetimeService, (object[]) null);
    }
  }
}
