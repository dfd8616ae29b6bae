/*
 * Presents an IComponentGraph2GeneratedRemoteObject to the caller as an ordinary IComponentGraph2,
 * so each call goes to the remote object. Each member calls the remote member with the matching
 * suffixed name. Plain values (int, bool, Guid, ComponentGraphData) pass straight through, single
 * interface results are wrapped by the matching object creator, and list results are wrapped by
 * CollectionAdapters.ToIList, with the shared ServiceTypeLibrary converting items in both
 * directions. The ContractHandle taken at construction keeps the remote object alive until Destroy
 * disposes it and clears the reference. After that, every forwarding member dereferences null and
 * throws, and IsGeneratedPipeElementValid reports false.
 */
#pragma warning disable 108
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Contract;

namespace Zallevia.ComponentData.Contract
{
    public class IComponentGraph2GeneratedAdapter : IComponentGraph2, IGeneratedTypesBase
    {
        #region Members

        /// <summary>
        /// Holds a lifetime token on the remote object for as long as this adapter keeps it; stays
        /// null when the adapter is built with a null remote object.
        /// </summary>
        private ContractHandle _handle;
        /// <summary>
        /// Converts list items in both directions and is handed to every object creator, so nested
        /// wrappers use the same library.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Target of every forwarding call below; Destroy sets it to null.
        /// </summary>
        private IComponentGraph2GeneratedRemoteObject _remoteObject;

        #endregion

        #region Construction

        /// <summary>
        /// A null remoteObject is accepted: no handle is taken, and IsGeneratedPipeElementValid
        /// then reports false.
        /// </summary>
        public IComponentGraph2GeneratedAdapter(IComponentGraph2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // ContractHandle acquires a lifetime token on the contract, so the remote side does
            // not revoke it while this adapter holds the handle.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        #endregion

        #region IComponentGraph2 Members

        /// <summary>
        /// The remote call returns a list contract of untyped objects. ToIList exposes it as a list
        /// of IConnection: reads turn each object into an adapter through the service library, and
        /// writes turn an adapter back into a remote object.
        /// </summary>
        public IEnumerable<IConnection> GetOutConnections(EndpointRef connectorRef)
        {
            return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetOutConnections_242232938(connectorRef),
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject),
                adapter=>_serviceLibrary.CreateRemoteObject(adapter));
        }

        /// <summary>
        /// Value result, so it is returned as-is with no wrapping.
        /// </summary>
        public int OutDegree(EndpointRef connectorRef)
        {
            return _remoteObject.OutDegree_1018081911(connectorRef);
        }

        /// <summary>
        /// Same two-way list wrapping as GetOutConnections, against the remote in-connection call.
        /// </summary>
        public IEnumerable<IConnection> GetInConnections(EndpointRef connectorRef)
        {
            return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetInConnections_42494307(connectorRef),
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject),
                adapter=>_serviceLibrary.CreateRemoteObject(adapter));
        }

        public int InDegree(EndpointRef connectorRef)
        {
            return _remoteObject.InDegree_370903192(connectorRef);
        }

        /// <summary>
        /// The remote object comes back untyped; the connector creator builds the adapter, and the
        /// cast gives it the IConnector type.
        /// </summary>
        public IConnector GetNetworkRootConnector(EndpointRef anyRef)
        {
            return (IConnector)IConnectorObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetNetworkRootConnector_1909488788(anyRef), _serviceLibrary);
        }

        /// <summary>
        /// The network queries that follow differ only in item type, each passing its own result
        /// interface as the CreateAdapterObject type argument.
        /// </summary>
        public IEnumerable<IComponent> GetNetworkComponents(EndpointRef startRef)
        {
            return CollectionAdapters.ToIList<object, IComponent>(_remoteObject.GetNetworkComponents_1765385100(startRef),
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IComponent>(generatedRemoteObject),
                adapter=>_serviceLibrary.CreateRemoteObject(adapter));
        }

        public IEnumerable<IEngineeringComponent> GetNetworkEngineeringComponents(EndpointRef startRef)
        {
            return CollectionAdapters.ToIList<object, IEngineeringComponent>(_remoteObject.GetNetworkEngineeringComponents_36451452(startRef),
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject),
                adapter=>_serviceLibrary.CreateRemoteObject(adapter));
        }

        public IEnumerable<IConnector> GetNetworkConnectors(EndpointRef startRef)
        {
            return CollectionAdapters.ToIList<object, IConnector>(_remoteObject.GetNetworkConnectors_38890276(startRef),
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject),
                adapter=>_serviceLibrary.CreateRemoteObject(adapter));
        }

        public IEnumerable<IConnection> GetNetworkConnections(EndpointRef startRef)
        {
            return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetNetworkConnections_1734638692(startRef),
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject),
                adapter=>_serviceLibrary.CreateRemoteObject(adapter));
        }

        /// <summary>
        /// Root-path queries take the end reference and wrap their results the same way as the
        /// network queries above.
        /// </summary>
        public IEnumerable<IComponent> GetRootPathComponents(EndpointRef endRef)
        {
            return CollectionAdapters.ToIList<object, IComponent>(_remoteObject.GetRootPathComponents_1270214143(endRef),
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IComponent>(generatedRemoteObject),
                adapter=>_serviceLibrary.CreateRemoteObject(adapter));
        }

        public IEnumerable<IEngineeringComponent> GetRootPathEngineeringComponents(EndpointRef endRef)
        {
            return CollectionAdapters.ToIList<object, IEngineeringComponent>(_remoteObject.GetRootPathEngineeringComponents_755689249(endRef),
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject),
                adapter=>_serviceLibrary.CreateRemoteObject(adapter));
        }

        public IEnumerable<IConnector> GetRootPathConnectors(EndpointRef endRef)
        {
            return CollectionAdapters.ToIList<object, IConnector>(_remoteObject.GetRootPathConnectors_274094529(endRef),
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject),
                adapter=>_serviceLibrary.CreateRemoteObject(adapter));
        }

        public IEnumerable<IConnection> GetRootPathConnections(EndpointRef endRef)
        {
            return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetRootPathConnections_754612415(endRef),
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject),
                adapter=>_serviceLibrary.CreateRemoteObject(adapter));
        }

        /// <summary>
        /// Both references go to the remote side in one call, and the comparison is made there.
        /// </summary>
        public bool InSameRootPath(EndpointRef ref1, EndpointRef ref2)
        {
            return _remoteObject.InSameRootPath_996085639(ref1, ref2);
        }

        public bool InSameNetwork(EndpointRef ref1, EndpointRef ref2)
        {
            return _remoteObject.InSameNetwork_642995032(ref1, ref2);
        }

        #endregion

        #region IComponentGraph Members

        /// <summary>
        /// Both GetFilteredGraph overloads map to separately suffixed remote methods, and each
        /// wraps the returned object through the graph-base creator.
        /// </summary>
        public IComponentGraphBase GetFilteredGraph(Guid componentId)
        {
            return (IComponentGraphBase)IComponentGraphBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetFilteredGraph_1942051823(componentId), _serviceLibrary);
        }

        public IComponentGraphBase GetFilteredGraph(Guid componentId, Guid connectionType)
        {
            return (IComponentGraphBase)IComponentGraphBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetFilteredGraph_590340593(componentId, connectionType), _serviceLibrary);
        }

        public bool ContainsComponent(Guid componentId)
        {
            return _remoteObject.ContainsComponent_367167833(componentId);
        }

        public bool ContainsConnection(Guid connectionId)
        {
            return _remoteObject.ContainsConnection_243855526(connectionId);
        }

        public IComponent GetComponent(Guid componentId)
        {
            return (IComponent)IComponentObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetComponent_1977058570(componentId), _serviceLibrary);
        }

        public IConnection GetConnection(Guid connectionId)
        {
            return (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetConnection_970791968(connectionId), _serviceLibrary);
        }

        /// <summary>
        /// connectionType is passed through as nullable; the remote side decides how a null type
        /// affects the result.
        /// </summary>
        public IEnumerable<IConnection> GetConnections(Guid componentId, Nullable<Guid> connectionType)
        {
            return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetConnections_242949021(componentId, connectionType),
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject),
                adapter=>_serviceLibrary.CreateRemoteObject(adapter));
        }

        /// <summary>
        /// This overload, keyed by component id and connection type, calls a different remote
        /// method from the EndpointRef overload above.
        /// </summary>
        public IEnumerable<IConnection> GetOutConnections(Guid componentId, Nullable<Guid> connectionType)
        {
            return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetOutConnections_1022994405(componentId, connectionType),
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject),
                adapter=>_serviceLibrary.CreateRemoteObject(adapter));
        }

        public IEnumerable<IConnection> GetInConnections(Guid componentId, Nullable<Guid> connectionType)
        {
            return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetInConnections_1828792424(componentId, connectionType),
                generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject),
                adapter=>_serviceLibrary.CreateRemoteObject(adapter));
        }

        #endregion

        #region IExportData<ComponentGraphData> Members

        /// <summary>
        /// ComponentGraphData is returned directly without any wrapper, unlike the interface-typed
        /// results.
        /// </summary>
        public ComponentGraphData ExportData()
        {
            return _remoteObject.ExportData_78037412();
        }

        #endregion

        #region IComponentGraph Properties

        /// <summary>
        /// Each read asks the event-source creator for an adapter over the remote event source;
        /// nothing is cached in this class.
        /// </summary>
        public IEventSource<IComponentGraph, IConnection> Connected
        {
            get
            {
                return (IEventSource<IComponentGraph, IConnection>)IEventSourceObjectCreator2.CreateGeneratedAdapter<IComponentGraph, IConnection>(_remoteObject.Connected, _serviceLibrary);
            }
        }

        public IEventSource<IComponentGraph, IConnection> Disconnected
        {
            get
            {
                return (IEventSource<IComponentGraph, IConnection>)IEventSourceObjectCreator2.CreateGeneratedAdapter<IComponentGraph, IConnection>(_remoteObject.Disconnected, _serviceLibrary);
            }
        }

        public IEventSource<IComponentGraph, IComponent> ComponentAdded
        {
            get
            {
                return (IEventSource<IComponentGraph, IComponent>)IEventSourceObjectCreator2.CreateGeneratedAdapter<IComponentGraph, IComponent>(_remoteObject.ComponentAdded, _serviceLibrary);
            }
        }

        public IEventSource<IComponentGraph, IComponent> ComponentRemoved
        {
            get
            {
                return (IEventSource<IComponentGraph, IComponent>)IEventSourceObjectCreator2.CreateGeneratedAdapter<IComponentGraph, IComponent>(_remoteObject.ComponentRemoved, _serviceLibrary);
            }
        }

        /// <summary>
        /// Each read wraps whatever list contract the remote property returns at that moment.
        /// </summary>
        public IEnumerable<IComponent> Components
        {
            get
            {
                return CollectionAdapters.ToIList<object, IComponent>(_remoteObject.Components,
                    generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IComponent>(generatedRemoteObject),
                    adapter=>_serviceLibrary.CreateRemoteObject(adapter));
            }
        }

        public IEnumerable<IConnection> Connections
        {
            get
            {
                return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.Connections,
                    generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject),
                    adapter=>_serviceLibrary.CreateRemoteObject(adapter));
            }
        }

        public IParameterSet ParameterSet
        {
            get
            {
                return (IParameterSet)IParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.ParameterSet, _serviceLibrary);
            }
        }

        public int Index
        {
            get
            {
                return _remoteObject.Index;
            }
        }

        public Guid Id
        {
            get
            {
                return _remoteObject.Id;
            }
        }

        /// <summary>
        /// Typed on IItemBase rather than the graph interface, to match the event-source type
        /// arguments of the remote property.
        /// </summary>
        public IEventSource<IItemBase, string> PropertyChanged
        {
            get
            {
                return (IEventSource<IItemBase, string>)IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemBase, string>(_remoteObject.PropertyChanged, _serviceLibrary);
            }
        }

        #endregion

        #region IGeneratedPipeElement Members

        /// <summary>
        /// Checks only the reference: true until Destroy runs, false from the start if the adapter
        /// was built with null; it does not contact the remote side.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        #endregion

        #region IDestroyable

        /// <summary>
        /// Releases the lifetime token so the remote side may revoke the contract, then drops the
        /// reference.
        /// </summary>
        public void Destroy()
        {
            try
            {
                // Any exception here is swallowed, so a null handle or a second call (explicit
                // Destroy followed by the finalizer) does not throw.
                _handle.Dispose();
            }
            catch(Exception)
            {
            }
        
            // Cleared even if disposing failed, so later forwarding calls fail at once instead of
            // reaching a released contract.
            _remoteObject = null;
        }

        /// <summary>
        /// The finalizer also runs Destroy, so the token is released even when Destroy is never
        /// called.
        /// </summary>
        ~IComponentGraph2GeneratedAdapter()
        {
            Destroy();
        }

        #endregion
    }
    
}
