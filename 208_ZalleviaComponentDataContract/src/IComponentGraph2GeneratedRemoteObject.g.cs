using System;
using System.AddIn.Contract;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.AddIn.Pipeline;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.ComponentData.Contract
{
    /// <summary>
    /// This object is an automatically generated pipe class that is intended
    /// to be used by an addin.
    /// It exposes the live object that the host (view) is observing to the host as a contract
    /// and releases its remoting lease when the contract is finally revoked.
    /// </summary>
    public class IComponentGraph2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IComponentGraph2 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;


        public IComponentGraph2GeneratedRemoteObject(IComponentGraph2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        #region IComponentGraph2 Methods
        
        public IListContract<object> GetOutConnections_242232938(EndpointRef connectorRef) 
        {
                        return CollectionAdapters.ToIListContract<IConnection, object>(_baseObject.GetOutConnections(connectorRef).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
        }
        public int OutDegree_1018081911(EndpointRef connectorRef) 
        {
                        return _baseObject.OutDegree(connectorRef);
        }
        public IListContract<object> GetInConnections_42494307(EndpointRef connectorRef) 
        {
                        return CollectionAdapters.ToIListContract<IConnection, object>(_baseObject.GetInConnections(connectorRef).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
        }
        public int InDegree_370903192(EndpointRef connectorRef) 
        {
                        return _baseObject.InDegree(connectorRef);
        }
        
        public object GetNetworkRootConnector_1909488788(EndpointRef anyRef) 
        {
                        return IConnectorObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetNetworkRootConnector(anyRef), _serviceLibrary);
        }
        public IListContract<object> GetNetworkComponents_1765385100(EndpointRef startRef) 
        {
                        return CollectionAdapters.ToIListContract<IComponent, object>(_baseObject.GetNetworkComponents(startRef).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IComponent>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IComponent>(generatedRemoteObject));
        }
        public IListContract<object> GetNetworkEngineeringComponents_36451452(EndpointRef startRef) 
        {
                        return CollectionAdapters.ToIListContract<IEngineeringComponent, object>(_baseObject.GetNetworkEngineeringComponents(startRef).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IEngineeringComponent>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject));
        }
        public IListContract<object> GetNetworkConnectors_38890276(EndpointRef startRef) 
        {
                        return CollectionAdapters.ToIListContract<IConnector, object>(_baseObject.GetNetworkConnectors(startRef).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnector>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject));
        }
        public IListContract<object> GetNetworkConnections_1734638692(EndpointRef startRef) 
        {
                        return CollectionAdapters.ToIListContract<IConnection, object>(_baseObject.GetNetworkConnections(startRef).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
        }
        
        public IListContract<object> GetRootPathComponents_1270214143(EndpointRef endRef) 
        {
                        return CollectionAdapters.ToIListContract<IComponent, object>(_baseObject.GetRootPathComponents(endRef).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IComponent>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IComponent>(generatedRemoteObject));
        }
        public IListContract<object> GetRootPathEngineeringComponents_755689249(EndpointRef endRef) 
        {
                        return CollectionAdapters.ToIListContract<IEngineeringComponent, object>(_baseObject.GetRootPathEngineeringComponents(endRef).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IEngineeringComponent>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngineeringComponent>(generatedRemoteObject));
        }
        public IListContract<object> GetRootPathConnectors_274094529(EndpointRef endRef) 
        {
                        return CollectionAdapters.ToIListContract<IConnector, object>(_baseObject.GetRootPathConnectors(endRef).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnector>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject));
        }
        public IListContract<object> GetRootPathConnections_754612415(EndpointRef endRef) 
        {
                        return CollectionAdapters.ToIListContract<IConnection, object>(_baseObject.GetRootPathConnections(endRef).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
        }

        public bool InSameRootPath_996085639(EndpointRef ref1, EndpointRef ref2) 
        {
                        return _baseObject.InSameRootPath(ref1, ref2);
        }

        public bool InSameNetwork_642995032(EndpointRef ref1, EndpointRef ref2) 
        {
                        return _baseObject.InSameNetwork(ref1, ref2);
        }
        
        public object GetFilteredGraph_1942051823(Guid componentId) 
        {
                        return IComponentGraphBaseObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetFilteredGraph(componentId), _serviceLibrary);
        }
        public object GetFilteredGraph_590340593(Guid componentId, Guid connectionType) 
        {
                        return IComponentGraphBaseObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetFilteredGraph(componentId, connectionType), _serviceLibrary);
        }
        #endregion

        #region IComponentGraph Methods
        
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

            
        #endregion

        #region IComponentGraphBase Methods
        
        public bool ContainsComponent_367167833(Guid componentId) 
        {
                        return _baseObject.ContainsComponent(componentId);
        }
        public bool ContainsConnection_243855526(Guid connectionId) 
        {
                        return _baseObject.ContainsConnection(connectionId);
        }
        
        public object GetComponent_1977058570(Guid componentId) 
        {
                        return IComponentObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetComponent(componentId), _serviceLibrary);
        }
        public object GetConnection_970791968(Guid connectionId) 
        {
                        return IConnectionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetConnection(connectionId), _serviceLibrary);
        }
        public IListContract<object> GetConnections_242949021(Guid componentId, Guid? connectionType) 
        {
                        return CollectionAdapters.ToIListContract<IConnection, object>(_baseObject.GetConnections(componentId, connectionType).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
        }
        public IListContract<object> GetOutConnections_1022994405(Guid componentId, Guid? connectionType) 
        {
                        return CollectionAdapters.ToIListContract<IConnection, object>(_baseObject.GetOutConnections(componentId, connectionType).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
        }
        public IListContract<object> GetInConnections_1828792424(Guid componentId, Guid? connectionType) 
        {
                        return CollectionAdapters.ToIListContract<IConnection, object>(_baseObject.GetInConnections(componentId, connectionType).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
        }
        
        #endregion

        #region IComponentGraphBase Properties and Events
            
        public IListContract<object> Components 
        {
            get
            {
                return CollectionAdapters.ToIListContract<IComponent, object>(_baseObject.Components.ToList(), realValue => _serviceLibrary.CreateRemoteObject<IComponent>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IComponent>(generatedRemoteObject));
            }
        }

        public IListContract<object> Connections 
        {
            get
            {
                return CollectionAdapters.ToIListContract<IConnection, object>(_baseObject.Connections.ToList(), realValue => _serviceLibrary.CreateRemoteObject<IConnection>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject));
            }
        }

        #endregion

        #region IExportData Methods
        
        public ComponentGraphData ExportData_78037412() 
        {
                        return _baseObject.ExportData();
        }

        #endregion

        #region IItemBase Properties and Events
            
        public object ParameterSet 
        {
            get
            {
                return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ParameterSet, _serviceLibrary);
            }
        }

        public int Index 
        {
            get
            {
                return _baseObject.Index;
            }
        }

        public System.Guid Id 
        {
            get
            {
                return _baseObject.Id;
            }
        }

        public object PropertyChanged 
        {
            get
            {
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemBase, string>(_baseObject.PropertyChanged, _serviceLibrary);
            }
        }

            
        #endregion
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            // Detach from the remote lifetime management services and allow the GC to collect the 
            // object if necessary
            ILease lease = (ILease) GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch
                {
                }
                var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethod?.Invoke(lease, null);
            }
        }
    }
}
