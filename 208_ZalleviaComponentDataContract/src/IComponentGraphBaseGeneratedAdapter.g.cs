using System;
using System.Collections.Generic;
using System.AddIn.Pipeline;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.ComponentData.Contract
{
    /// <summary>
    /// This object is an automatically generated pipe class that is intended
    /// to be used by a host view.
    /// It presents a generated remote object of the add-in side through the view interface. 
    /// </summary>
    public class IComponentGraphBaseGeneratedAdapter : IComponentGraphBase, IExportData<ComponentGraphData>, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IComponentGraphBaseGeneratedRemoteObject _remoteObject;

        /// <summary>
        /// Creates the adapter.
        /// </summary>
        /// <param name="remoteObject">the RemoteObject to stash in the adapter</param>
        /// <param name="serviceLibrary">the service library associated with this pipe generated adapter</param>
        public IComponentGraphBaseGeneratedAdapter(IComponentGraphBaseGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = null == remoteObject ? null : new ContractHandle(remoteObject);
        } 

        #region IComponentGraphBase Methods
        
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
                        return (IComponent) IComponentObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetComponent_1977058570(componentId), _serviceLibrary);
        }
        public IConnection GetConnection(Guid connectionId) 
        {
                        return (IConnection) IConnectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetConnection_970791968(connectionId), _serviceLibrary);
        }
        public IEnumerable<IConnection> GetConnections(Guid componentId, Guid? connectionType) 
        {
                        return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetConnections_242949021(componentId, connectionType), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IConnection>(adapter));
        }
        public IEnumerable<IConnection> GetOutConnections(Guid componentId, Guid? connectionType) 
        {
                        return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetOutConnections_1022994405(componentId, connectionType), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IConnection>(adapter));
        }
        public IEnumerable<IConnection> GetInConnections(Guid componentId, Guid? connectionType) 
        {
                        return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.GetInConnections_1828792424(componentId, connectionType), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IConnection>(adapter));
        }
        
        #endregion

        #region IComponentGraphBase Properties and Events
            
        public IEnumerable<IComponent> Components 
        {
            get
            {
                return CollectionAdapters.ToIList<object, IComponent>(_remoteObject.Components, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IComponent>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IComponent>(adapter));
            }
        }

        public IEnumerable<IConnection> Connections 
        {
            get
            {
                return CollectionAdapters.ToIList<object, IConnection>(_remoteObject.Connections, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnection>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<IConnection>(adapter));
            }
        }

        #endregion

        #region IExportData Methods
        
        public ComponentGraphData ExportData() 
        {
                        return _remoteObject.ExportData_78037412();
        }

        #endregion
        
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
                // ignored
            }
            _remoteObject = null;
        }

        ~IComponentGraphBaseGeneratedAdapter()
        {       
            Destroy();
        }
    }
}
