using System;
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
    public class IConnectionGeneratedAdapter : IConnection, IItemBase, IIdentity<System.Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IConnectionGeneratedRemoteObject _remoteObject;

        /// <summary>
        /// Creates the adapter.
        /// </summary>
        /// <param name="remoteObject">the RemoteObject to stash in the adapter</param>
        /// <param name="serviceLibrary">the service library associated with this pipe generated adapter</param>
        public IConnectionGeneratedAdapter(IConnectionGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = null == remoteObject ? null : new ContractHandle(remoteObject);
        } 

        #region IConnection Methods
        
        public void SetToolTip(LocalizedString toolTip, bool persist) 
        {
                                                        _remoteObject.SetToolTip_1728102280(toolTip, persist);
                }
        #endregion

        #region IConnection Properties and Events
            
        public int OrderId 
        {
            get
            {
                return _remoteObject.OrderId;
            }
        }

        public ConnectionAttributes Attributes 
        {
            get
            {
                return _remoteObject.Attributes;
            }
            set
            {
                _remoteObject.Attributes = value;
            }
        }

        public LocalizedString ToolTip 
        {
            get
            {
                return _remoteObject.ToolTip;
            }
        }

        public IComponent SourceComponent 
        {
            get
            {
                return (IComponent) IComponentObjectCreator0.CreateGeneratedAdapter(_remoteObject.SourceComponent, _serviceLibrary);
            }
        }

        public IEngineeringComponent SourceEngineeringComponent 
        {
            get
            {
                return (IEngineeringComponent) IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(_remoteObject.SourceEngineeringComponent, _serviceLibrary);
            }
        }

        public IConnector SourceConnector 
        {
            get
            {
                return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(_remoteObject.SourceConnector, _serviceLibrary);
            }
        }

        public IComponent TargetComponent 
        {
            get
            {
                return (IComponent) IComponentObjectCreator0.CreateGeneratedAdapter(_remoteObject.TargetComponent, _serviceLibrary);
            }
        }

        public IEngineeringComponent TargetEngineeringComponent 
        {
            get
            {
                return (IEngineeringComponent) IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(_remoteObject.TargetEngineeringComponent, _serviceLibrary);
            }
        }

        public IConnector TargetConnector 
        {
            get
            {
                return (IConnector) IConnectorObjectCreator0.CreateGeneratedAdapter(_remoteObject.TargetConnector, _serviceLibrary);
            }
        }


        #endregion

        #region IItemBase Properties and Events
            
        public IParameterSet ParameterSet 
        {
            get
            {
                return (IParameterSet) IParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.ParameterSet, _serviceLibrary);
            }
        }

        public int Index 
        {
            get
            {
                return _remoteObject.Index;
            }
        }

        public System.Guid Id 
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
                return (IEventSource<IItemBase, string>) IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemBase, string>(_remoteObject.PropertyChanged, _serviceLibrary);
            }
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

        ~IConnectionGeneratedAdapter()
        {       
            Destroy();
        }
    }
}
