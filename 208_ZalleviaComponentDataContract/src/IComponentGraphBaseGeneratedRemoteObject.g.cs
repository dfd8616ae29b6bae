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
    public class IComponentGraphBaseGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IComponentGraphBase _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;


        public IComponentGraphBaseGeneratedRemoteObject(IComponentGraphBase baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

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
                        return ((IExportData<ComponentGraphData>) _baseObject).ExportData();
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
