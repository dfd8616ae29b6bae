using System;
using System.CodeDom.Compiler;

using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using Zallevia.Common.Contract;
using Zallevia.SuiteUI.Contract;
using Zallevia.Plugin.Annotations;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ComponentData.Contract
{
    /// <summary>
    /// Generated adapter for class IComponent
    /// </summary>
    public class IComponentGeneratedAdapter : IComponent, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Handle to the wrapped remote object
        /// </summary>
        ContractHandle _handle;
        /// <summary>
        /// Reference the the service library, that was passed in the constructor
        /// </summary>
        Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Reference to the remote proxy object of the base class
        /// </summary>
        IComponentGeneratedRemoteObject _remoteObject;

        /// <summary>
        /// Creates an IComponentGeneratedAdapter
        /// </summary>
        /// <param name="remoteObject">Remote proxy object of IComponentGeneratedRemoteObject</param>
        /// <param name="serviceLibrary">ServiceTypeLibrary reference that should be used for dependent generated classes</param>
        public IComponentGeneratedAdapter(IComponentGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        /// <summary>
        /// Method SetName
        /// </summary>
        public bool SetName(LocalizedString name)
        {
            return _remoteObject.SetName_1084105544(name);
        }
        /// <summary>
        /// Method AssignMainEngineeringComponent
        /// </summary>
        public void AssignMainEngineeringComponent(Guid? id)
        {
            _remoteObject.AssignMainEngineeringComponent_356864(id);
        }
        /// <summary>
        /// Method GetConnectors
        /// </summary>
        public IEnumerable<IConnector> GetConnectors(ConnectorRole? role, Guid? connectionType)
        {
            return CollectionAdapters.ToIList<System.Object, IConnector>(_remoteObject.GetConnectors_1255245517(role, connectionType), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject), adapter => (System.Object)_serviceLibrary.CreateRemoteObject<IConnector>(adapter));
        }
        /// <summary>
        /// Method GetEngineeringComponent
        /// </summary>
        public IEngineeringComponent GetEngineeringComponent(Guid id)
        {
            return (IEngineeringComponent)IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetEngineeringComponent_630088544(id),_serviceLibrary);
        }
        /// <summary>
        /// Method GetEngineeringProduct
        /// </summary>
        public IEngineeringProduct GetEngineeringProduct(Guid id)
        {
            return (IEngineeringProduct)IEngineeringProductObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetEngineeringProduct_641462368(id),_serviceLibrary);
        }
        /// <summary>
        /// Method ExportData
        /// </summary>
        public ComponentData ExportData()
        {
            return _remoteObject.ExportData_578290822();
        }
        /// <summary>
        /// Method RaiseNotify
        /// </summary>
        public string[] RaiseNotify(string[] args)
        {
            return _remoteObject.RaiseNotify_1177085526(args);
        }
        /// <summary>
        /// Property Name returning the Zallevia.Common.Contract.LocalizedString interface as adapter object for Zallevia.Common.Contract.LocalizedString
        /// </summary>
        public LocalizedString Name
        {
            get
            {
                var remoteValue = _remoteObject.Name;
                return remoteValue;
            }
        }
        /// <summary>
        /// Property CatalogPath returning the System.String interface as adapter object for System.String
        /// </summary>
        public string CatalogPath
        {
            get
            {
                var remoteValue = _remoteObject.CatalogPath;
                return remoteValue;
            }
        }
        /// <summary>
        /// Property Connections returning the Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList interface as adapter object for Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList
        /// </summary>
        public IEngineeringComponentConnectionList Connections
        {
            get
            {
                var remoteValue = _remoteObject.Connections;
                return (IEngineeringComponentConnectionList)IEngineeringComponentConnectionListObjectCreator0.CreateGeneratedAdapter(remoteValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property MainEngineeringComponent returning the Zallevia.ComponentData.Contract.IEngineeringComponent interface as adapter object for Zallevia.ComponentData.Contract.IEngineeringComponent
        /// </summary>
        public IEngineeringComponent MainEngineeringComponent
        {
            get
            {
                var remoteValue = _remoteObject.MainEngineeringComponent;
                return (IEngineeringComponent)IEngineeringComponentObjectCreator0.CreateGeneratedAdapter(remoteValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property ImportComponents returning the Zallevia.ComponentData.Contract.IEngineeringComponentList interface as adapter object for Zallevia.ComponentData.Contract.IEngineeringComponentList
        /// </summary>
        public IEngineeringComponentList ImportComponents
        {
            get
            {
                var remoteValue = _remoteObject.ImportComponents;
                return (IEngineeringComponentList)IEngineeringComponentListObjectCreator0.CreateGeneratedAdapter(remoteValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property ImportProductCatalog returning the Zallevia.ComponentData.Contract.IEngineeringProductList interface as adapter object for Zallevia.ComponentData.Contract.IEngineeringProductList
        /// </summary>
        public IEngineeringProductList ImportProductCatalog
        {
            get
            {
                var remoteValue = _remoteObject.ImportProductCatalog;
                return (IEngineeringProductList)IEngineeringProductListObjectCreator0.CreateGeneratedAdapter(remoteValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property EngineeringComponents returning the Zallevia.ComponentData.Contract.IEngineeringComponentList interface as adapter object for Zallevia.ComponentData.Contract.IEngineeringComponentList
        /// </summary>
        public IEngineeringComponentList EngineeringComponents
        {
            get
            {
                var remoteValue = _remoteObject.EngineeringComponents;
                return (IEngineeringComponentList)IEngineeringComponentListObjectCreator0.CreateGeneratedAdapter(remoteValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property EngineeringProductCatalog returning the Zallevia.ComponentData.Contract.IEngineeringProductList interface as adapter object for Zallevia.ComponentData.Contract.IEngineeringProductList
        /// </summary>
        public IEngineeringProductList EngineeringProductCatalog
        {
            get
            {
                var remoteValue = _remoteObject.EngineeringProductCatalog;
                return (IEngineeringProductList)IEngineeringProductListObjectCreator0.CreateGeneratedAdapter(remoteValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property ParameterSet returning the Zallevia.ComponentData.Contract.IParameterSet interface as adapter object for Zallevia.ComponentData.Contract.IParameterSet
        /// </summary>
        public IParameterSet ParameterSet
        {
            get
            {
                var remoteValue = _remoteObject.ParameterSet;
                return (IParameterSet)IParameterSetObjectCreator0.CreateGeneratedAdapter(remoteValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property Index returning the System.Int32 interface as adapter object for System.Int32
        /// </summary>
        public int Index
        {
            get
            {
                var remoteValue = _remoteObject.Index;
                return remoteValue;
            }
        }
        /// <summary>
        /// Property Id returning the System.Guid interface as adapter object for System.Guid
        /// </summary>
        public System.Guid Id
        {
            get
            {
                var remoteValue = _remoteObject.Id;
                return remoteValue;
            }
        }
        /// <summary>
        /// Property PropertyChanged returning the Zallevia.Common.Contract.IEventSource{IItemBase,String} interface as adapter object for Zallevia.Common.Contract.IEventSource{Zallevia.ComponentData.Contract.IItemBase,System.String}
        /// </summary>
        public Zallevia.Common.Contract.IEventSource<IItemBase,String> PropertyChanged
        {
            get
            {
                var remoteValue = _remoteObject.PropertyChanged;
                return (Zallevia.Common.Contract.IEventSource<IItemBase,String>)(System.Object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemBase,String>(remoteValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property Notify returning the Zallevia.Common.Contract.IEventSource{IComponent,INotifyEventArgs} interface as adapter object for Zallevia.Common.Contract.IEventSource{Zallevia.ComponentData.Contract.IComponent,Zallevia.Common.Contract.INotifyEventArgs}
        /// </summary>
        public Zallevia.Common.Contract.IEventSource<IComponent,INotifyEventArgs> Notify
        {
            get
            {
                var remoteValue = _remoteObject.Notify;
                return (Zallevia.Common.Contract.IEventSource<IComponent,INotifyEventArgs>)(System.Object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<IComponent,INotifyEventArgs>(remoteValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Check if the saved proxy is still valid. It could have been invalidated by some background unloading mechanism.
        /// </summary>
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
            }
            _remoteObject = null;
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~IComponentGeneratedAdapter()
        {
            Destroy();
        }
    }
    /// <summary>
    /// Generated remote object for IComponent
    /// </summary>
    public class IComponentGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Reference to the wrapped adapter/container instance
        /// </summary>
        IComponent _baseObject;
        /// <summary>
        /// Reference to the service library, that should be used for dependent generated classes
        /// </summary>
        Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// UI dispatcher to call the managed code in the main thread.
        /// </summary>
        readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        /// <summary>
        /// Creates an IComponentGeneratedRemoteObject instance
        /// </summary>
        /// <param name="baseObject">adapter/container instance to wrap</param>
        /// <param name="serviceLibrary">service library to use for dependent wrappers</param>
        public IComponentGeneratedRemoteObject(IComponent baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        /// <summary>
        /// Method SetName
        /// </summary>
        public System.Boolean SetName_1084105544(LocalizedString name)
        {
            return _baseObject.SetName(name);
        }
        /// <summary>
        /// Method AssignMainEngineeringComponent
        /// </summary>
        public void AssignMainEngineeringComponent_356864(Guid? id)
        {
            _baseObject.AssignMainEngineeringComponent(id);
        }
        /// <summary>
        /// Method GetConnectors
        /// </summary>
        public System.AddIn.Contract.IListContract<System.Object> GetConnectors_1255245517(ConnectorRole? role, Guid? connectionType)
        {
            return CollectionAdapters.ToIListContract<IConnector, System.Object>(_baseObject.GetConnectors(role, connectionType).ToList(), realValue => (System.Object)_serviceLibrary.CreateRemoteObject<IConnector>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IConnector>(generatedRemoteObject));
        }
        /// <summary>
        /// Method GetEngineeringComponent
        /// </summary>
        public System.Object GetEngineeringComponent_630088544(Guid id)
        {
            return IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetEngineeringComponent(id), _serviceLibrary);
        }
        /// <summary>
        /// Method GetEngineeringProduct
        /// </summary>
        public System.Object GetEngineeringProduct_641462368(Guid id)
        {
            return IEngineeringProductObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetEngineeringProduct(id), _serviceLibrary);
        }
        /// <summary>
        /// Method ExportData
        /// </summary>
        public ComponentData ExportData_578290822()
        {
            return ((IExportData<ComponentData>)_baseObject).ExportData();
        }
        /// <summary>
        /// Method RaiseNotify
        /// </summary>
        public System.String[] RaiseNotify_1177085526(System.String[] args)
        {
            return ((INotify<IComponent>)_baseObject).RaiseNotify(args);
        }
        /// <summary>
        /// Property Name returning the Zallevia.Common.Contract.LocalizedString interface as adapter object for Zallevia.Common.Contract.LocalizedString
        /// </summary>
        public Zallevia.Common.Contract.LocalizedString Name
        {
            get
            {
                var realValue = _baseObject.Name;
                return realValue;
            }
        }
        /// <summary>
        /// Property CatalogPath returning the System.String interface as adapter object for System.String
        /// </summary>
        public System.String CatalogPath
        {
            get
            {
                var realValue = _baseObject.CatalogPath;
                return realValue;
            }
        }
        /// <summary>
        /// Property Connections returning the Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList interface as adapter object for Zallevia.ComponentData.Contract.IEngineeringComponentConnectionList
        /// </summary>
        public System.Object Connections
        {
            get
            {
                var realValue = _baseObject.Connections;
                return (System.Object)IEngineeringComponentConnectionListObjectCreator0.CreateGeneratedRemoteObject(realValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property MainEngineeringComponent returning the Zallevia.ComponentData.Contract.IEngineeringComponent interface as adapter object for Zallevia.ComponentData.Contract.IEngineeringComponent
        /// </summary>
        public System.Object MainEngineeringComponent
        {
            get
            {
                var realValue = _baseObject.MainEngineeringComponent;
                return (System.Object)IEngineeringComponentObjectCreator0.CreateGeneratedRemoteObject(realValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property ImportComponents returning the Zallevia.ComponentData.Contract.IEngineeringComponentList interface as adapter object for Zallevia.ComponentData.Contract.IEngineeringComponentList
        /// </summary>
        public System.Object ImportComponents
        {
            get
            {
                var realValue = _baseObject.ImportComponents;
                return (System.Object)IEngineeringComponentListObjectCreator0.CreateGeneratedRemoteObject(realValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property ImportProductCatalog returning the Zallevia.ComponentData.Contract.IEngineeringProductList interface as adapter object for Zallevia.ComponentData.Contract.IEngineeringProductList
        /// </summary>
        public System.Object ImportProductCatalog
        {
            get
            {
                var realValue = _baseObject.ImportProductCatalog;
                return (System.Object)IEngineeringProductListObjectCreator0.CreateGeneratedRemoteObject(realValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property EngineeringComponents returning the Zallevia.ComponentData.Contract.IEngineeringComponentList interface as adapter object for Zallevia.ComponentData.Contract.IEngineeringComponentList
        /// </summary>
        public System.Object EngineeringComponents
        {
            get
            {
                var realValue = _baseObject.EngineeringComponents;
                return (System.Object)IEngineeringComponentListObjectCreator0.CreateGeneratedRemoteObject(realValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property EngineeringProductCatalog returning the Zallevia.ComponentData.Contract.IEngineeringProductList interface as adapter object for Zallevia.ComponentData.Contract.IEngineeringProductList
        /// </summary>
        public System.Object EngineeringProductCatalog
        {
            get
            {
                var realValue = _baseObject.EngineeringProductCatalog;
                return (System.Object)IEngineeringProductListObjectCreator0.CreateGeneratedRemoteObject(realValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property ParameterSet returning the Zallevia.ComponentData.Contract.IParameterSet interface as adapter object for Zallevia.ComponentData.Contract.IParameterSet
        /// </summary>
        public System.Object ParameterSet
        {
            get
            {
                var realValue = _baseObject.ParameterSet;
                return (System.Object)IParameterSetObjectCreator0.CreateGeneratedRemoteObject(realValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property Index returning the System.Int32 interface as adapter object for System.Int32
        /// </summary>
        public System.Int32 Index
        {
            get
            {
                var realValue = _baseObject.Index;
                return realValue;
            }
        }
        /// <summary>
        /// Property Id returning the System.Guid interface as adapter object for System.Guid
        /// </summary>
        public System.Guid Id
        {
            get
            {
                var realValue = _baseObject.Id;
                return realValue;
            }
        }
        /// <summary>
        /// Property PropertyChanged returning the Zallevia.Common.Contract.IEventSource{IItemBase,String} interface as adapter object for Zallevia.Common.Contract.IEventSource{Zallevia.ComponentData.Contract.IItemBase,System.String}
        /// </summary>
        public System.Object PropertyChanged
        {
            get
            {
                var realValue = _baseObject.PropertyChanged;
                return (System.Object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemBase,String>((System.Object)realValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property Notify returning the Zallevia.Common.Contract.IEventSource{IComponent,INotifyEventArgs} interface as adapter object for Zallevia.Common.Contract.IEventSource{Zallevia.ComponentData.Contract.IComponent,Zallevia.Common.Contract.INotifyEventArgs}
        /// </summary>
        public System.Object Notify
        {
            get
            {
                var realValue = _baseObject.Notify;
                return (System.Object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IComponent,INotifyEventArgs>((System.Object)realValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Check if the saved base object is still valid. It could have been invalidated by some background unloading mechanism.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject is IComponent;
        }
        /// <summary>
        /// Destroy the remote proxy object
        /// </summary>
        protected override void OnFinalRevoke()
        {
            // Call the base implementation
            base.OnFinalRevoke();
            // Ensure that the stale instance is released from the remoting infrastructure
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch { }
                Action<object> cancelAction = (info) =>
                {
                    System.Reflection.MethodInfo cancelMethod = info.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(m => m.Name == "Cancel");
                    if (cancelMethod != null)
                    {
                        cancelMethod.Invoke(info, null);
                    }
                };
                cancelAction(lease);
            }
        }
    }
}
