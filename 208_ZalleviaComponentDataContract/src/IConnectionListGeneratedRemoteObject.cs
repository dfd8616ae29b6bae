/*
 * Wraps an IConnectionList so it can be handed over the add-in boundary to
 * IConnectionListGeneratedAdapter. Its suffixed methods forward to the base list. Casts to
 * IConnectionListBase, IItemListBase<IConnection, ConnectionData> and
 * IExportData<List<ConnectionData>> reach the inherited members. Returned connections, the parent
 * and event sources are wrapped as remote objects. Item sequences are copied with ToList and
 * exposed as IListContract<object>. OnFinalRevoke runs when the last lifetime token is revoked; it
 * unregisters the instance from its lease and invokes a non-public Cancel method if one is found.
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
  public class IConnectionListGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
    // Base object
    private IConnectionList _baseObject = null;
    /// <summary>
    /// Shared with every wrapper and converter this object creates.
    /// </summary>
    private ServiceTypeLibrary _serviceLibrary = null;
    readonly IDispatcherService _uiDispatcher = null;
    /// <summary>
    /// serviceLibrary is dereferenced for its DispatcherService, so it cannot be null; baseObject
    /// may be null, which IsGeneratedPipeElementValid then reports.
    /// </summary>
    public IConnectionListGeneratedRemoteObject(IConnectionList baseObject, ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
      _uiDispatcher = serviceLibrary.DispatcherService;
    }

    // Methods
        public object Add_307745665(global::System.Guid sourceConnector, global::System.Guid targetConnector)
        {
            // Add is declared on IConnectionList, so it is called without a cast; the new
            // connection is wrapped before it is returned.
            return IConnectionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Add(sourceConnector, targetConnector), _serviceLibrary);
        }
    
        public bool Remove_525503137(global::System.Guid id)
        {
            // The cast to IConnectionListBase selects the declaring interface for Remove, and the
            // same cast serves Clear.
            return ((global::Zallevia.ComponentData.Contract.IConnectionListBase)_baseObject).Remove(id);
        }
    
        public void Clear_154393090()
        {
            ((global::Zallevia.ComponentData.Contract.IConnectionListBase)_baseObject).Clear();
        }
    
        public object GetItem_1556910887(global::System.Int32 index)
        {
            // Lookups go through IItemListBase<IConnection, ConnectionData>; each result is
            // wrapped by the connection creator.
            return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).GetItem(index), _serviceLibrary);
        }
    
        public object GetItemOrDefault_1213217267(global::System.Int32 index)
        {
            // The base list's answer for an absent index is wrapped unchanged.
            return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).GetItemOrDefault(index), _serviceLibrary);
        }
    
        public object GetItem_1237745835(global::System.Guid id)
        {
            return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).GetItem(id), _serviceLibrary);
        }
    
        public object GetItemOrDefault_273877649(global::System.Guid id)
        {
            // Same wrapping for the Guid lookup that tolerates a missing id.
            return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IConnection, Zallevia.ComponentData.Contract.ConnectionData>)_baseObject).GetItemOrDefault(id), _serviceLibrary);
        }
    
        public IListContract<object> GetItems_980361569(global::System.Guid[] ids)
        {
            // The base list matches the ids, then ToList copies the result, and the contract is
            // built over that copy. One converter produces remote objects for reads; the other
            // turns adapters back for writes, which land in the copy only.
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
            // Containment is checked on the base list and only the bool is returned.
            return ((global::Zallevia.ComponentData.Contract.IItemListBase<Zallevia.ComponentData.Contract.IConnection, Zallevia.ComponentData.Contract.ConnectionData>)_baseObject).ContainsItem(id);
        }
    
        public global::System.Collections.Generic.List<Zallevia.ComponentData.Contract.ConnectionData> ExportData_1029105395()
        {
            // Exported data is returned as the base object's list, without wrapping.
            return ((global::Zallevia.ComponentData.Contract.IExportData<System.Collections.Generic.List<Zallevia.ComponentData.Contract.ConnectionData>>)_baseObject).ExportData();
        }

    // Properties
        public object Parent
        {
            get
            {
                // The parent is wrapped with the IItemBase creator.
                return IItemBaseObjectCreator0.CreateGeneratedRemoteObject(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).Parent, _serviceLibrary);
            }
        }
    
        public IListContract<object> Items
        {
            get
            {
                // Items is copied on every read, so each call yields an independent contract whose
                // count can differ from a later Count if the list changes in between.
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
                // A new event-source wrapper is made for each read.
                return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).Changing, _serviceLibrary);
            }
        }
    
        public object Changed
        {
            get
            {
                // Changed uses the same type arguments as Changing.
                return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>(((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).Changed, _serviceLibrary);
            }
        }
    
        public int Count
        {
            get
            {
                // Read from the base list at call time.
                return ((global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>)_baseObject).Count;
            }
        }

        #region GeneratedTypesBase members

        public bool IsGeneratedPipeElementValid()
        {
            // False only when the instance was built with a null base list.
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            // Base revocation runs before the lease is touched.
            base.OnFinalRevoke();
            var lifetime = GetLifetimeService() as ILease;
            // The as cast yields null for a missing lease or a non-ILease result, and the method
            // ends here.
            if (lifetime == null)
                return;

            try
            {
                // Drops this instance from the lease's sponsors.
                lifetime.Unregister(this);
            }
            catch
            {
                // Swallowed so the Cancel lookup below still happens.
                ;
            }
            // Non-public instance methods are searched by exact name; the first match is used.
            var cancelInfo = lifetime.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            // Nothing is invoked when no Cancel method was found.
            cancelInfo?.Invoke(lifetime, null);
        }

        #endregion
  }
}
