/*
 * Wraps a real IComponentGraph so it can be handed across the add-in boundary as a ContractBase.
 * Each interface value it returns is first converted into a remote object through a creator or the
 * service library. Each collection is copied with ToList and exposed as an IListContract of
 * untyped objects. Members of other interfaces are reached by casting the wrapped graph, which
 * throws InvalidCastException if the graph does not implement that interface. When the last
 * lifetime token is revoked, OnFinalRevoke unregisters this object from its remoting lease and
 * invokes the lease's non-public Cancel method if one is found.
 */
#pragma warning disable 108

using System;
using System.Linq;
using System.Reflection;
using System.AddIn.Pipeline;
using System.Runtime.Remoting.Lifetime;
using System.AddIn.Contract;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.ComponentData.Contract
{
    public class IComponentGraphGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        #region Members

        /// <summary>
        /// The graph that every member forwards to; IsGeneratedPipeElementValid reports only
        /// whether it is set.
        /// </summary>
        private IComponentGraph _baseObject;
        /// <summary>
        /// Builds remote objects for results and adapters for items written back into returned
        /// lists.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;

        private readonly IDispatcherService _uiDispatcher;

        #endregion

        #region Construction

        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read here and a null
        /// library throws at construction.
        /// </summary>
        public IComponentGraphGeneratedRemoteObject(IComponentGraph baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        #endregion

        #region IComponentGraph Members

        /// <summary>
        /// The filtered graph is turned into a remote object by the graph-base creator so it can be
        /// returned as a plain object.
        /// </summary>
        public object GetFilteredGraph_1942051823(Guid componentId)
        {
            return IComponentGraphBaseObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetFilteredGraph(componentId), _serviceLibrary);
        }

        public object GetFilteredGraph_590340593(Guid componentId, Guid connectionType)
        {
            return IComponentGraphBaseObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetFilteredGraph(componentId, connectionType), _serviceLibrary);
        }

        public bool ContainsComponent_367167833(Guid componentId)
        {
            return ((IComponentGraphBase)_baseObject).ContainsComponent(componentId);
        }

        public bool ContainsConnection_243855526(Guid connectionId)
        {
            return ((IComponentGraphBase)_baseObject).ContainsConnection(connectionId);
        }

        /// <summary>
        /// Component and connection lookups wrap the found item through its creator; what a missing
        /// id yields depends on the wrapped graph and the creator.
        /// </summary>
        public object GetComponent_1977058570(Guid componentId)
        {
            return IComponentObjectCreator0.CreateGeneratedRemoteObject(((IComponentGraphBase)_baseObject).GetComponent(componentId), _serviceLibrary);
        }

        public object GetConnection_970791968(Guid connectionId)
        {
            return IConnectionObjectCreator0.CreateGeneratedRemoteObject(((IComponentGraphBase)_baseObject).GetConnection(connectionId), _serviceLibrary);
        }

        public IListContract<object> GetConnections_242949021(Guid componentId, Nullable<Guid> connectionType)
        {
            // ToList copies the connections at call time, so the returned contract shows that
            // moment and later changes to the graph do not appear in it. The first converter turns
            // each connection into a remote object for reads, and the second turns a remote object
            // back into an adapter for writes.
            return CollectionAdapters.ToIListContract<IConnection, object>((IList<IConnection>)((IComponentGraphBase)_baseObject).GetConnections(componentId, connectionType).ToList(), realValue => _serviceLibrary.CreateRemoteObject(realValue), 
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
        }

        /// <summary>
        /// Same copy-and-wrap as GetConnections, here for outgoing and, below, incoming
        /// connections.
        /// </summary>
        public IListContract<object> GetOutConnections_1022994405(Guid componentId, Nullable<Guid> connectionType)
        {
            return CollectionAdapters.ToIListContract<IConnection, object>((IList<IConnection>)((IComponentGraphBase)_baseObject).GetOutConnections(componentId, connectionType).ToList(), realValue => _serviceLibrary.CreateRemoteObject(realValue), 
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
        }

        public IListContract<object> GetInConnections_1828792424(Guid componentId, Nullable<Guid> connectionType)
        {
            return CollectionAdapters.ToIListContract<IConnection, object>((IList<IConnection>)((IComponentGraphBase)_baseObject).GetInConnections(componentId, connectionType).ToList(), realValue => _serviceLibrary.CreateRemoteObject(realValue), 
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
        }

        #endregion

        #region IExportData<ComponentGraphData> Members

        /// <summary>
        /// Export data is returned as-is, not wrapped.
        /// </summary>
        public ComponentGraphData ExportData_78037412()
        {
            return ((IExportData<ComponentGraphData>)_baseObject).ExportData();
        }

        #endregion

        #region IComponentGraph Properties

        /// <summary>
        /// Each read wraps the graph's current event source in a remote object through the
        /// event-source creator.
        /// </summary>
        public object Connected
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IComponentGraph, IConnection>(_baseObject.Connected, _serviceLibrary);
            }
        }

        public object Disconnected
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IComponentGraph, IConnection>(_baseObject.Disconnected, _serviceLibrary);
            }
        }

        public object ComponentAdded
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IComponentGraph, IComponent>(_baseObject.ComponentAdded, _serviceLibrary);
            }
        }

        public object ComponentRemoved
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IComponentGraph, IComponent>(_baseObject.ComponentRemoved, _serviceLibrary);
            }
        }

        public IListContract<object> Components
        {
            get
            {
                // Copy of the components taken at the time of the read, wrapped the same way as
                // the connection queries.
                return CollectionAdapters.ToIListContract<IComponent, object>((IList<IComponent>)((IComponentGraphBase)_baseObject).Components.ToList(), realValue => _serviceLibrary.CreateRemoteObject(realValue), 
                    generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IComponent>(generatedRemoteObject));
            }
        }

        public IListContract<object> Connections
        {
            get
            {
                return CollectionAdapters.ToIListContract<IConnection, object>((IList<IConnection>)((IComponentGraphBase)_baseObject).Connections.ToList(), realValue => _serviceLibrary.CreateRemoteObject(realValue), 
                    generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
            }
        }

        public object ParameterSet
        {
            get
            {
                return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(((IItemBase)_baseObject).ParameterSet, _serviceLibrary);
            }
        }

        public int Index
        {
            get
            {
                return ((IItemBase)_baseObject).Index;
            }
        }

        public Guid Id
        {
            get
            {
                // The identity comes through IIdentity<Guid>, a different interface from the
                // IItemBase casts used for Index and ParameterSet.
                return ((IIdentity<Guid>)_baseObject).Id;
            }
        }

        public object PropertyChanged
        {
            get
            {
                // Property-change events come through IRemoteNotifyPropertyChanged<IItemBase>, so
                // the wrapped graph must implement that interface as well.
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemBase, string>(((IRemoteNotifyPropertyChanged<IItemBase>)_baseObject).PropertyChanged, _serviceLibrary);
            }
        }

        #endregion
    
        #region IGeneratedPipeElement Members

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        #endregion

        #region OnFinalRevoke

        /// <summary>
        /// Runs when the final lifetime token is revoked; the base handling goes first, then the
        /// remoting lease is wound down.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            // Cancel potential lifetime sponsor
            var lease = GetLifetimeService() as ILease;
            // Without a lease there is nothing to unregister or cancel.
            if (lease == null) return;

            try
            {
                // Removes this object as a sponsor of its own lease; any failure is ignored so the
                // cancel step still runs.
                lease.Unregister(this);
            }
            catch { }

            // Looks up, by reflection, the first non-public instance method named Cancel on the
            // lease's runtime type; if there is none, the null-conditional call skips the invoke.
            var cancelMethodInfo = lease.GetType()
                .GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .FirstOrDefault(info => info.Name == "Cancel");
            cancelMethodInfo?.Invoke(lease, null);
        }

        #endregion
    }
}
