/*
 * Wraps an IConnectionList2 as a contract that can be handed across the add-in boundary to
 * IConnectionList2GeneratedAdapter. Each number-suffixed method forwards to the base list. It
 * casts the list to the inherited interface that declares the member: IConnectionList,
 * IConnectionListBase, IItemListBase<IConnection, ConnectionData> or IExportData. Any returned
 * connection, parent or event source is wrapped in a remote object. Collections become
 * IListContract<object> over a snapshot copy. When the last lifetime token is revoked,
 * OnFinalRevoke detaches the instance from its lease.
 */
namespace Zallevia.ComponentData.Contract
{
  using System;
  using System.Linq;
  using System.Collections.Generic;
  using System.AddIn.Contract;
  using System.AddIn.Pipeline;
  using System.Runtime.Remoting.Lifetime;
  using Zallevia.Common.Contract;
  using Zallevia.Plugin.Contract.Services;


  [Serializable]
  public class IConnectionList2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
    // Base object
    private IConnectionList2 _baseObject = null;
    /// <summary>
    /// Passed to every creator and converter, so all the wrappers made here share one library.
    /// </summary>
    private ServiceTypeLibrary _serviceLibrary = null;
    readonly IDispatcherService _uiDispatcher = null;
    /// <summary>
    /// Reads serviceLibrary.DispatcherService, so the library must be non-null; a null list is
    /// accepted and only reported later by IsGeneratedPipeElementValid.
    /// </summary>
    public IConnectionList2GeneratedRemoteObject(IConnectionList2 baseObject, ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
      _uiDispatcher = serviceLibrary.DispatcherService;
    }

    // Methods
        public bool Move_14306204(global::System.Int32 oldIndex, global::System.Int32 newIndex)
        {
            // Move is declared on IConnectionList2 itself, so no cast is needed.
            return _baseObject.Move(oldIndex, newIndex);
        }
    
        public object Insert_866098799(global::System.Int32 index, global::System.Guid sourceConnector, global::System.Guid targetConnector)
        {
            // Insert returns the new connection, which is wrapped before it leaves this object;
            // the adapter side turns it back into an IConnection.
            return IConnectionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Insert(index, sourceConnector, targetConnector), _serviceLibrary);
        }
    
        public object Add_307745665(global::System.Guid sourceConnector, global::System.Guid targetConnector)
        {
            // Add is reached through IConnectionList; the base object's type must implement that
            // interface, or the cast throws InvalidCastException.
            return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.ComponentData.Contract.IConnectionList)_baseObject).Add(sourceConnector, targetConnector), _serviceLibrary);
        }
    
        public bool Remove_525503137(global::System.Guid id)
        {
            // Remove and Clear come from IConnectionListBase; the explicit cast also reaches
            // members that the base object implements explicitly.
            return ((global::Zallevia.ComponentData.Contract.IConnectionListBase)_baseObject).Remove(id);
        }
    
        public void Clear_154393090()
        {
            ((global::Zallevia.ComponentData.Contract.IConnectionListBase)_baseObject).Clear();
        }
    
        public object GetItem_1556910887(global::System.Int32 index)
        {
            // Lookup by position; whatever the base list returns for that index is wrapped by the
            // connection creator.
            return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).GetItem(index), _serviceLibrary);
        }
    
        public object GetItemOrDefault_1213217267(global::System.Int32 index)
        {
            return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).GetItemOrDefault(index), _serviceLibrary);
        }
    
        public object GetItem_1237745835(global::System.Guid id)
        {
            return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).GetItem(id), _serviceLibrary);
        }
    
        public object GetItemOrDefault_273877649(global::System.Guid id)
        {
            // The OrDefault lookups wrap the base list's result unchanged, so a missing id yields
            // whatever GetItemOrDefault gives for it, after wrapping.
            return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IConnection, Zallevia.ComponentData.Contract.ConnectionData>)_baseObject).GetItemOrDefault(id), _serviceLibrary);
        }
    
        public IListContract<object> GetItems_980361569(global::System.Guid[] ids)
        {
            // ToList copies the matching items first, so the contract handed out wraps that copy.
            // Later changes to the base list do not show through it, and items written into it do
            // not reach the base list. The first converter makes remote objects for reads; the
            // second turns adapters back for writes.
            return CollectionAdapters.ToIListContract<IConnection, object>(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).GetItems(ids).ToList<IConnection>(), delegate(IConnection realValue)
          {
             return _serviceLibrary.CreateRemoteObject<IConnection>(realValue);
            }, delegate(object generatedRemoteObject)
          {
             return _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject);
            });
        }
    
        public bool ContainsItem_205071909(global::System.Guid id)
        {
            // Containment is answered by the base list, and only the bool crosses back.
            return ((global::Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IConnection, Zallevia.ComponentData.Contract.ConnectionData>)_baseObject).ContainsItem(id);
        }
    
        public global::System.Collections.Generic.List<Zallevia.ComponentData.Contract.ConnectionData> ExportData_1029105395()
        {
            // Exported data comes from IExportData<List<ConnectionData>> and is returned without
            // any wrapping, unlike the connection results.
            return ((global::Zallevia.ComponentData.Contract.IExportData<System.Collections.Generic.List<Zallevia.ComponentData.Contract.ConnectionData>>)_baseObject).ExportData();
        }

    // Properties
        public object Parent
        {
            get
            {
                // The owner item is wrapped with the IItemBase creator.
                return IItemBaseObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).Parent, _serviceLibrary);
            }
        }
    
        public IListContract<object> Items
        {
            get
            {
                // Takes the same kind of snapshot as GetItems, but from the full Items sequence
                // and on every read; an empty list yields an empty contract.
                return CollectionAdapters.ToIListContract<IConnection, object>(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).Items.ToList<IConnection>(), delegate(IConnection realValue)
          {
             return _serviceLibrary.CreateRemoteObject<IConnection>(realValue);
            }, delegate(object generatedRemoteObject)
          {
             return _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject);
            });
            }
        }
    
        public object Changing
        {
            get
            {
                // Event sources are wrapped on each read rather than cached in a field.
                return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).Changing, _serviceLibrary);
            }
        }
    
        public object Changed
        {
            get
            {
                // Uses the same type arguments as Changing, so both event-source adapters on the
                // far side have matching types.
                return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).Changed, _serviceLibrary);
            }
        }
    
        public int Count
        {
            get
            {
                // Read live from the base list, unlike the Items snapshot.
                return ((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).Count;
            }
        }

        #region GeneratedTypesBase members

        public bool IsGeneratedPipeElementValid()
        {
            // False only when the instance was constructed with a null base list.
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            // Lets ContractBase finish its own revocation before the lease is touched.
            base.OnFinalRevoke();
            var lifetime = GetLifetimeService() as ILease;
            // GetLifetimeService may give nothing, or something that is not an ILease; the as cast
            // turns both cases into null, and the method ends here.
            if (lifetime == null)
                return;

            try
            {
                // Unregisters this object as a sponsor of its own lease.
                lifetime.Unregister(this);
            }
            catch
            {
                // Errors from Unregister are dropped, so the Cancel lookup is still attempted.
                ;
            }
            // Uses reflection on the runtime lease type because the method sought is non-public;
            // the name must match Cancel exactly.
            var cancelInfo = lifetime.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            // Skipped when no such method exists.
            cancelInfo?.Invoke(lifetime, null);
        }

        #endregion
  }
}
