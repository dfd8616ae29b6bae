/*
 * Presents a remote IComponentGraphGeneratedRemoteObject as a local IComponentGraph. Each member
 * forwards to the remote object's matching suffixed method or property. Guid, bool, int and
 * ComponentGraphData values come back directly, single objects are wrapped by the ObjectCreator
 * helpers, lists by CollectionAdapters.ToIList with ServiceTypeLibrary converters, and event
 * sources by IEventSourceObjectCreator2. The ContractHandle taken in the constructor keeps the
 * remote object alive until Destroy or the finalizer releases it. After Destroy every forwarding
 * member throws NullReferenceException because _remoteObject is null.
 */
using System;
using System.Collections.Generic;
using System.AddIn.Pipeline;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.ComponentData.Contract
{
    public class IComponentGraphGeneratedAdapter: IComponentGraph, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IComponentGraphGeneratedRemoteObject _remoteObject;
        
        /// <summary>
        /// A null remoteObject leaves _handle null, and the adapter then reports itself invalid.
        /// </summary>
        public IComponentGraphGeneratedAdapter(IComponentGraphGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            if (remoteObject != null)
            {
                _handle = new ContractHandle(remoteObject);
            }
        }
        public IComponentGraphBase GetFilteredGraph(Guid componentId)
        {
            // Each overload calls its own remote method, suffix _1942051823 here and _590340593
            // below, and wraps the result as an IComponentGraphBase adapter.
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
        public IEnumerable<IConnection> GetConnections(Guid componentId, Guid? connectionType)
        {
            // ToIList pairs two converters: each remote element becomes an IConnection through
            // CreateAdapterObject, and an IConnection written into the list is turned back through
            // CreateRemoteObject. A null connectionType is passed to the remote side as null.
            return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetConnections_242949021(componentId, connectionType), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<IConnection>(adapter));
        }
        public IEnumerable<IConnection> GetOutConnections(Guid componentId, Guid? connectionType)
        {
            // The out and in variants use the same converter pair as GetConnections; only the
            // remote query differs.
            return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetOutConnections_1022994405(componentId, connectionType), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<IConnection>(adapter));
        }
        public IEnumerable<IConnection> GetInConnections(Guid componentId, Guid? connectionType)
        {
            return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetInConnections_1828792424(componentId, connectionType), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<IConnection>(adapter));
        }
        public ComponentGraphData ExportData()
        {
            // ComponentGraphData goes through no object-creator step, unlike the IComponent and
            // IConnection results.
            return _remoteObject.ExportData_78037412();
        }
        public IEventSource<IComponentGraph, IConnection> Connected
        {
            get
            {
                // Each read asks for an adapter with IComponentGraph as sender type and
                // IConnection as payload; Disconnected uses the same types.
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
                // ComponentAdded and ComponentRemoved carry IComponent instead of IConnection.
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
        public IEnumerable<IComponent> Components
        {
            get
            {
                // A new list wrapper is made from _remoteObject.Components on each read, with the
                // same converter pair as the connection lists but typed for IComponent.
                return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, IComponent>(_remoteObject.Components, (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IComponent>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<IComponent>(adapter));
            }
        }
        public IEnumerable<IConnection> Connections
        {
            get
            {
                return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, IConnection>(_remoteObject.Connections, (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<IConnection>(adapter));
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
                // Index and Id are plain values, returned straight from the remote object.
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
        public IEventSource<IItemBase, string> PropertyChanged
        {
            get
            {
                // The sender type here is IItemBase rather than IComponentGraph, with a string
                // payload.
                return (IEventSource<IItemBase, string>)IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemBase, string>(_remoteObject.PropertyChanged, _serviceLibrary);
            }
        }
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        public void Destroy()
        {
            // Same teardown as in the service adapter: errors from Dispose, including those from a
            // handle that was never created, are swallowed, and _remoteObject is then cleared.
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {}
            _remoteObject = null;
        }
        /// <summary>
        /// Gives back the lifetime token when Destroy was never called.
        /// </summary>
        ~IComponentGraphGeneratedAdapter()
        {
            Destroy();
        }
    }
}
