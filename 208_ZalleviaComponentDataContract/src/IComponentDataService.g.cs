using System;
using System.CodeDom.Compiler;

using System.AddIn.Pipeline;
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
    /// Generated adapter for class IComponentDataService
    /// </summary>
    public class IComponentDataServiceGeneratedAdapter : IComponentDataService, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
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
        IComponentDataServiceGeneratedRemoteObject _remoteObject;

        /// <summary>
        /// Creates an IComponentDataServiceGeneratedAdapter
        /// </summary>
        /// <param name="remoteObject">Remote proxy object of IComponentDataServiceGeneratedRemoteObject</param>
        /// <param name="serviceLibrary">ServiceTypeLibrary reference that should be used for dependent generated classes</param>
        public IComponentDataServiceGeneratedAdapter(IComponentDataServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        /// <summary>
        /// Property Component returning the Zallevia.ComponentData.Contract.IComponent interface as adapter object for Zallevia.ComponentData.Contract.IComponent
        /// </summary>
        public IComponent Component
        {
            get
            {
                var remoteValue = _remoteObject.Component;
                return (IComponent)IComponentObjectCreator0.CreateGeneratedAdapter(remoteValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property ComponentGraph returning the Zallevia.ComponentData.Contract.IComponentGraph interface as adapter object for Zallevia.ComponentData.Contract.IComponentGraph
        /// </summary>
        public IComponentGraph ComponentGraph
        {
            get
            {
                var remoteValue = _remoteObject.ComponentGraph;
                return (IComponentGraph)IComponentGraphObjectCreator0.CreateGeneratedAdapter(remoteValue,_serviceLibrary);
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
        ~IComponentDataServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
    /// <summary>
    /// Generated remote object for IComponentDataService
    /// </summary>
    public class IComponentDataServiceGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Reference to the wrapped adapter/container instance
        /// </summary>
        IComponentDataService _baseObject;
        /// <summary>
        /// Reference to the service library, that should be used for dependent generated classes
        /// </summary>
        Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// UI dispatcher to call the managed code in the main thread.
        /// </summary>
        readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        /// <summary>
        /// Creates an IComponentDataServiceGeneratedRemoteObject instance
        /// </summary>
        /// <param name="baseObject">adapter/container instance to wrap</param>
        /// <param name="serviceLibrary">service library to use for dependent wrappers</param>
        public IComponentDataServiceGeneratedRemoteObject(IComponentDataService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        /// <summary>
        /// Property Component returning the Zallevia.ComponentData.Contract.IComponent interface as adapter object for Zallevia.ComponentData.Contract.IComponent
        /// </summary>
        public System.Object Component
        {
            get
            {
                var realValue = _baseObject.Component;
                return (System.Object)IComponentObjectCreator0.CreateGeneratedRemoteObject(realValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Property ComponentGraph returning the Zallevia.ComponentData.Contract.IComponentGraph interface as adapter object for Zallevia.ComponentData.Contract.IComponentGraph
        /// </summary>
        public System.Object ComponentGraph
        {
            get
            {
                var realValue = _baseObject.ComponentGraph;
                return (System.Object)IComponentGraphObjectCreator0.CreateGeneratedRemoteObject(realValue,_serviceLibrary);
            }
        }
        /// <summary>
        /// Check if the saved base object is still valid. It could have been invalidated by some background unloading mechanism.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject is IComponentDataService;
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
