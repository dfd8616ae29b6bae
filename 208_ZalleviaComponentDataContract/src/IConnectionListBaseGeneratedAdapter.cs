/*
 * Presents a remote connection list as IConnectionListBase, offering lookup, export, remove and
 * clear but no Add, Insert or Move. Members forward to the matching suffixed methods of
 * IConnectionListBaseGeneratedRemoteObject. Returned wrappers are rebuilt into IConnection
 * adapters, and list contracts are wrapped in IList views. A ContractHandle keeps the remote
 * object alive until Destroy releases it, either explicitly or from the finalizer.
 */
namespace Zallevia.ComponentData.Contract
{
  using System;
  using System.AddIn.Pipeline;
  using System.Collections.Generic;
  using Zallevia.Common.Contract;
  using Zallevia.Plugin.Contract.Services;

  [Serializable]
  public class IConnectionListBaseGeneratedAdapter : global::Zallevia.ComponentData.Contract.IConnectionListBase, IGeneratedTypesBase
  {
    /// <summary>
    /// Null when no remote object was passed; the catch in Destroy absorbs the exception this
    /// causes there.
    /// </summary>
    private ContractHandle _handle = null;
    // Remote Object
    private ServiceTypeLibrary _serviceLibrary = null;
    /// <summary>
    /// The only route to the list; members fail with NullReferenceException once Destroy has
    /// cleared it.
    /// </summary>
    private IConnectionListBaseGeneratedRemoteObject _remoteObject = null;
    public IConnectionListBaseGeneratedAdapter(IConnectionListBaseGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      // Acquiring the handle here ties the remote object's lifetime to this adapter.
      _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
    }

    // Methods
        public global::System.Boolean Remove(global::System.Guid id)
        {
            // Removal is by Guid; the bool comes straight from the remote list.
            return _remoteObject.Remove_525503137(id);
        }
    
        public void Clear()
        {
            // Returns nothing, so no outcome is reported to the caller.
            _remoteObject.Clear_154393090();
        }

        public IConnection GetItem(int index)
        {
            // The wrapper from the remote side becomes an IConnection adapter through the creator;
            // the cast only fixes the static type.
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItem_1556910887(index), _serviceLibrary);
        }

        public IConnection GetItemOrDefault(int index)
        {
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItemOrDefault_1213217267(index), _serviceLibrary);
        }

        public IConnection GetItem(Guid id)
        {
            // The Guid overload calls a different remote method than the index overload above.
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItem_1237745835(id), _serviceLibrary);
        }

        public IConnection GetItemOrDefault(Guid id)
        {
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItemOrDefault_273877649(id), _serviceLibrary);
        }

        public IEnumerable<IConnection> GetItems(Guid[] ids)
        {
            // The IList view converts lazily: reads turn remote elements into adapters, and writes
            // turn adapters back into remote objects.
            return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetItems_980361569(ids), delegate(object generatedRemoteObject)
            {
                return _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject);
            }, adapter => (object)_serviceLibrary.CreateRemoteObject<IConnection>(adapter));
        }

        public bool ContainsItem(Guid id)
        {
            // Only the bool crosses; no wrapper is made.
            return _remoteObject.ContainsItem_205071909(id);
        }

        public List<ConnectionData> ExportData()
        {
            return _remoteObject.ExportData_1029105395();
        }

        // Properties
        public IItemBase Parent
        {
            get
            {
                // Parent is rebuilt with the IItemBase creator.
                return (IItemBase)IItemBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent, _serviceLibrary);
            }
        }

        public IEnumerable<IConnection> Items
        {
            get
            {
                // Each read of Items builds a new view, using the same converters as GetItems.
                return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.Items, delegate(object generatedRemoteObject)
                {
                    return _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject);
                }, adapter => (object)_serviceLibrary.CreateRemoteObject<IConnection>(adapter));
            }
        }

        public IEventSource<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>> Changing
        {
            get
            {
                // Event-source adapters are built on each read from the remote wrapper.
                return (global::Zallevia.Common.Contract.IEventSource<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>(_remoteObject.Changing, _serviceLibrary);
            }
        }

        public IEventSource<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>> Changed
        {
            get
            {
                return (global::Zallevia.Common.Contract.IEventSource<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>)global::Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IConnection, ConnectionData>, ItemListEventArgs<IConnection>>(_remoteObject.Changed, _serviceLibrary);
            }
        }
        
        public int Count
        {
            get
            {
                // Crosses as a plain int.
                return _remoteObject.Count;
            }
        }

        #region GeneratedTypesBase members

        public bool IsGeneratedPipeElementValid()
        {
            // Validity tracks only whether the remote reference is still set.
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
                // Releases the lifetime token; any exception, including one caused by a null
                // handle, is ignored.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            // Cleared whatever the outcome of disposal.
            _remoteObject = null;
        }
        /// <summary>
        /// Finalization also calls Destroy, so the token is released even without an explicit call.
        /// </summary>
        ~IConnectionListBaseGeneratedAdapter()
        {
            Destroy();
        }

        #endregion
  }
}
