/*
 * Presents a remote connection list on the adapter side as an IConnectionList2. Each member
 * forwards to the like-named, number-suffixed method or property of
 * IConnectionList2GeneratedRemoteObject. Returned connection wrappers are turned back into
 * IConnection adapters, and list contracts become IList views through CollectionAdapters. Guid,
 * int, bool and the exported ConnectionData list pass through unchanged. A ContractHandle taken in
 * the constructor keeps the remote object alive until Destroy disposes it and drops the reference;
 * Destroy is called either explicitly or from the finalizer.
 */
namespace Zallevia.ComponentData.Contract
{
  using System;
  using System.AddIn.Pipeline;
  using System.Collections.Generic;
  using Zallevia.Common.Contract;
  using Zallevia.Plugin.Contract.Services;

  [Serializable]
  public class IConnectionList2GeneratedAdapter : global::Zallevia.ComponentData.Contract.IConnectionList2, IGeneratedTypesBase
  {
    /// <summary>
    /// Holds a lifetime token on the remote contract; null when the adapter was built with no
    /// remote object.
    /// </summary>
    private ContractHandle _handle = null;
    // Remote Object
    private ServiceTypeLibrary _serviceLibrary = null;
    /// <summary>
    /// Set to null by Destroy; every member dereferences it, so calls made after Destroy throw
    /// NullReferenceException.
    /// </summary>
    private IConnectionList2GeneratedRemoteObject _remoteObject = null;
    public IConnectionList2GeneratedAdapter(IConnectionList2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      // A ContractHandle acquires a lifetime token in its constructor and revokes it on Dispose,
      // so the remote object stays reachable for as long as this adapter holds the handle.
      _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
    }

    // Methods
        public global::System.Boolean Move(global::System.Int32 oldIndex, global::System.Int32 newIndex)
        {
            // Both indexes and the result pass by value; the reordering itself happens on the
            // remote list.
            return _remoteObject.Move_14306204(oldIndex, newIndex);
        }
    
        public global::Zallevia.ComponentData.Contract.IConnection Insert(global::System.Int32 index, global::System.Guid sourceConnector, global::System.Guid targetConnector)
        {
            // The remote call returns an untyped wrapper; the creator builds an adapter from it,
            // and the cast fixes its static type to IConnection.
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.Insert_866098799(index, sourceConnector, targetConnector), _serviceLibrary);
        }
    
        public global::Zallevia.ComponentData.Contract.IConnection Add(global::System.Guid sourceConnector, global::System.Guid targetConnector)
        {
            // Sends the two connector Guids to the remote list and wraps the connection it creates
            // in the same way as Insert.
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.Add_307745665(sourceConnector, targetConnector), _serviceLibrary);
        }
    
        public global::System.Boolean Remove(global::System.Guid id)
        {
            // Removes by connection Id rather than by position.
            return _remoteObject.Remove_525503137(id);
        }
    
        public void Clear()
        {
            _remoteObject.Clear_154393090();
        }
    
        public global::Zallevia.ComponentData.Contract.IConnection GetItem(global::System.Int32 index)
        {
            // Each GetItem and GetItemOrDefault overload maps to its own differently suffixed
            // remote method, so the index and Guid versions never share a remote call.
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItem_1556910887(index), _serviceLibrary);
        }
    
        public global::Zallevia.ComponentData.Contract.IConnection GetItemOrDefault(global::System.Int32 index)
        {
            // What a missing index turns into is decided by the remote list and the connection
            // creator, not by this adapter.
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItemOrDefault_1213217267(index), _serviceLibrary);
        }
    
        public global::Zallevia.ComponentData.Contract.IConnection GetItem(global::System.Guid id)
        {
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItem_1237745835(id), _serviceLibrary);
        }
    
        public global::Zallevia.ComponentData.Contract.IConnection GetItemOrDefault(global::System.Guid id)
        {
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItemOrDefault_273877649(id), _serviceLibrary);
        }
    
        public global::System.Collections.Generic.IEnumerable<global::Zallevia.ComponentData.Contract.IConnection> GetItems(global::System.Guid[] ids)
        {
            // Wraps the returned list contract in an IList view. The first converter turns each
            // remote element into an IConnection adapter when it is read; the second turns an
            // IConnection back into a remote object when one is written into the view.
            return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetItems_980361569(ids), delegate(object generatedRemoteObject)
          {
             return _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject);
            }, adapter => (object)_serviceLibrary.CreateRemoteObject<IConnection>(adapter));
        }
    
        public global::System.Boolean ContainsItem(global::System.Guid id)
        {
            return _remoteObject.ContainsItem_205071909(id);
        }
    
        public global::System.Collections.Generic.List<ConnectionData> ExportData()
        {
            return _remoteObject.ExportData_1029105395();
        }

    // Properties
        public global::Zallevia.ComponentData.Contract.IItemBase Parent
        {
            get
            {
                // Parent is rebuilt through the IItemBase creator, not the connection creator,
                // because the list's owner is typed as a general item.
                return (IItemBase)IItemBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent, _serviceLibrary);
            }
        }
    
        public global::System.Collections.Generic.IEnumerable<global::Zallevia.ComponentData.Contract.IConnection> Items
        {
            get
            {
                // Same two-way conversion as GetItems; the remote side builds the contract over a
                // copy of its items, so the view shows the list as it was at the moment of the
                // read.
                return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.Items, delegate(object generatedRemoteObject)
          {
             return _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject);
            }, adapter => (object)_serviceLibrary.CreateRemoteObject<IConnection>(adapter));
            }
        }
    
        public global::Zallevia.Common.Contract.IEventSource<global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>, global::Zallevia.ComponentData.Contract.ItemListEventArgs<IConnection>> Changing
        {
            get
            {
                // Changing and Changed are each rebuilt on every read into an event-source adapter
                // typed by the list and ItemListEventArgs<IConnection>.
                return (global::Zallevia.Common.Contract.IEventSource<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>(_remoteObject.Changing, _serviceLibrary);
            }
        }
    
        public global::Zallevia.Common.Contract.IEventSource<global::Zallevia.ComponentData.Contract.IItemListBase<IConnection, ConnectionData>, global::Zallevia.ComponentData.Contract.ItemListEventArgs<IConnection>> Changed
        {
            get
            {
                return (global::Zallevia.Common.Contract.IEventSource<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>(_remoteObject.Changed, _serviceLibrary);
            }
        }
    
        public global::System.Int32 Count
        {
            get
            {
                // A plain int from the remote side, so no wrapping is needed.
                return _remoteObject.Count;
            }
        }

        #region GeneratedTypesBase members

        public bool IsGeneratedPipeElementValid()
        {
            // True until Destroy clears the remote reference, or false from the start if no remote
            // object was given.
            return _remoteObject != null;
        }
        /// <summary>
        /// Destruck us, because we are not able to finalize it automatically by GC
        /// because of the automatically deleye by remoting.
        /// </summary>
        public void Destroy()
        {
            try
            {
                // A null handle makes this throw, and the empty catch swallows that exception as
                // well as any failure of the revocation itself.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            // Cleared even when disposal failed, so the adapter reports itself invalid afterwards.
            _remoteObject = null;
        }
        /// <summary>
        /// The finalizer also runs Destroy, so the lifetime token is released even if no caller did
        /// it; an explicit Destroy does not suppress this call.
        /// </summary>
        ~IConnectionList2GeneratedAdapter()
        {
            Destroy();
        }

        #endregion
  }
}
