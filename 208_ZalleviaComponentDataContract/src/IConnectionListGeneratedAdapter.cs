/*
 * Presents a remote connection list as IConnectionList: the lookup, remove, clear and export
 * members plus Add, with no Insert or Move. Every member calls the like-suffixed method or
 * property of IConnectionListGeneratedRemoteObject. Returned connection wrappers become
 * IConnection adapters through the connection creator, and list contracts become IList views
 * through CollectionAdapters. The parent and the events are rebuilt with their own creators. The
 * ContractHandle created with the adapter holds the remote object until Destroy disposes it and
 * clears the reference; Destroy is called by hand or by the finalizer.
 */
namespace Zallevia.ComponentData.Contract
{
  using System;
  using System.AddIn.Pipeline;
  using System.Collections.Generic;
  using Zallevia.Common.Contract;
  using Zallevia.Plugin.Contract.Services;

  [Serializable]
  public class IConnectionListGeneratedAdapter : global::Zallevia.ComponentData.Contract.IConnectionList, IGeneratedTypesBase
  {
    /// <summary>
    /// Holds the lifetime token for the remote list; stays null if the adapter was created without
    /// one.
    /// </summary>
    private ContractHandle _handle = null;
    // Remote Object
    private ServiceTypeLibrary _serviceLibrary = null;
    /// <summary>
    /// Every member goes through this reference, so it must be non-null until Destroy.
    /// </summary>
    private IConnectionListGeneratedRemoteObject _remoteObject = null;
    public IConnectionListGeneratedAdapter(IConnectionListGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      // Taking the handle at construction keeps the remote list from being released while this
      // adapter exists.
      _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
    }

    // Methods
        public global::Zallevia.ComponentData.Contract.IConnection Add(global::System.Guid sourceConnector, global::System.Guid targetConnector)
        {
            // Creates the connection on the remote list from two connector Guids and returns an
            // adapter for the new item.
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.Add_307745665(sourceConnector, targetConnector), _serviceLibrary);
        }
    
        public global::System.Boolean Remove(global::System.Guid id)
        {
            // Id-based removal; returns true or false as decided by the remote list.
            return _remoteObject.Remove_525503137(id);
        }
    
        public void Clear()
        {
            // Clears the remote list; nothing comes back.
            _remoteObject.Clear_154393090();
        }
    
        public global::Zallevia.ComponentData.Contract.IConnection GetItem(global::System.Int32 index)
        {
            // Index overload; its remote method name differs from that of the Guid overload.
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItem_1556910887(index), _serviceLibrary);
        }
    
        public global::Zallevia.ComponentData.Contract.IConnection GetItemOrDefault(global::System.Int32 index)
        {
            // Wraps whatever the remote list gives for an index it may not have.
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItemOrDefault_1213217267(index), _serviceLibrary);
        }
    
        public global::Zallevia.ComponentData.Contract.IConnection GetItem(global::System.Guid id)
        {
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItem_1237745835(id), _serviceLibrary);
        }
    
        public global::Zallevia.ComponentData.Contract.IConnection GetItemOrDefault(global::System.Guid id)
        {
            // The Guid lookups follow the same path as the index ones, wrapping the remote result
            // through the connection creator.
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItemOrDefault_273877649(id), _serviceLibrary);
        }
    
        public global::System.Collections.Generic.IEnumerable<global::Zallevia.ComponentData.Contract.IConnection> GetItems(global::System.Guid[] ids)
        {
            // The remote side sends a contract over a copy of the matching items; this wraps it so
            // that reads yield IConnection adapters and writes convert adapters back.
            return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetItems_980361569(ids), delegate(object generatedRemoteObject)
          {
             return _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject);
            }, adapter => (object)_serviceLibrary.CreateRemoteObject<IConnection>(adapter));
        }
    
        public global::System.Boolean ContainsItem(global::System.Guid id)
        {
            // Only a bool crosses; no wrapper is created.
            return _remoteObject.ContainsItem_205071909(id);
        }
    
        public global::System.Collections.Generic.List<ConnectionData> ExportData()
        {
            // The ConnectionData list passes through with no conversion.
            return _remoteObject.ExportData_1029105395();
        }

    // Properties
        public global::Zallevia.ComponentData.Contract.IItemBase Parent
        {
            get
            {
                // The owner is rebuilt as an IItemBase adapter.
                return (IItemBase)IItemBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent, _serviceLibrary);
            }
        }
    
        public global::System.Collections.Generic.IEnumerable<global::Zallevia.ComponentData.Contract.IConnection> Items
        {
            get
            {
                // Same two-way conversion as GetItems, but over a copy of all items.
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
                // The cast restates the creator's untyped result as the typed event source.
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
                // Returned by value from the remote list.
                return _remoteObject.Count;
            }
        }

        #region GeneratedTypesBase members

        public bool IsGeneratedPipeElementValid()
        {
            // False once Destroy has run, or when no remote object was given.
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
                // Any exception from disposal, including the one raised when no handle was
                // created, is swallowed.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            // Clearing the reference makes IsGeneratedPipeElementValid return false from here on.
            _remoteObject = null;
        }
        /// <summary>
        /// The finalizer calls Destroy in case no caller did; it also runs after an explicit
        /// Destroy, since finalization is not suppressed.
        /// </summary>
        ~IConnectionListGeneratedAdapter()
        {
            Destroy();
        }

        #endregion
  }
}
