/*
 * Exposes a local IComponentDataService2 across the boundary as a ContractBase, the object that
 * the caller-side adapter talks to. Synchronous methods call the wrapped service directly. The
 * async methods wrap each incoming callback object in the matching ...GeneratedAdapter, start the
 * service's Task inside CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask, and leave that helper
 * to report the outcome through the passed RemoteCompletionSource. Object results become remote
 * objects through the ObjectCreator helpers, and OnFinalRevoke detaches the remoting lease once
 * the last lifetime token is gone.
 */
using System;
using System.Linq;
using System.AddIn.Pipeline;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.ComponentData.Contract
{
    public class IComponentDataService2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IComponentDataService2 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// serviceLibrary must not be null, since its DispatcherService is read here.
        /// </summary>
        public IComponentDataService2GeneratedRemoteObject(IComponentDataService2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        public object ComponentToolInitialized
        {
            get
            {
                // Returns the event source as a plain object; the caller side wraps it again with
                // IEventSourceObjectCreator2.CreateGeneratedAdapter.
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IComponentDataService2, IComponent>(_baseObject.ComponentToolInitialized, _serviceLibrary);
            }
        }
        public bool IsComponentToolInitialized_441160874(Guid componentId)
        {
            return _baseObject.IsComponentToolInitialized(componentId);
        }
        public void InitializeComponentToolAsync(Guid componentId, IComponentDataService2messageHandlerGeneratedRemoteObject1 messageHandler, RemoteCompletionSource<ComponentResult> completionSource)
        {
            // The service call is passed as a lambda, so ExecuteTask starts the Task rather than
            // this method; the handler adapter's Invoke method group serves as the Action<String>
            // the service expects.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<ComponentResult>(() => _baseObject.InitializeComponentToolAsync(componentId, new IComponentDataService2messageHandlerGeneratedAdapter1(messageHandler, _serviceLibrary).Invoke), completionSource, _serviceLibrary);
        }
        public void AddComponentAsync(CatalogItemData2 catalogItem, String name, IComponentDataService2initActionGeneratedRemoteObject3 initAction, RemoteCompletionSource<IComponent> completionSource)
        {
            // A new init-action adapter is created for each call, and its Invoke serves as the
            // Action<IComponent> the service calls back.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<IComponent>(() => _baseObject.AddComponentAsync(catalogItem, name, new IComponentDataService2initActionGeneratedAdapter3(initAction, _serviceLibrary).Invoke), completionSource, _serviceLibrary);
        }
        public ComponentResult CanRemoveComponent_670134516(Guid componentId)
        {
            return _baseObject.CanRemoveComponent(componentId);
        }
        public void RemoveComponentAsync(Guid componentId, RemoteCompletionSource<ComponentResult> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<ComponentResult>(() => _baseObject.RemoveComponentAsync(componentId), completionSource, _serviceLibrary);
        }
        public ConnectionResult CanConnect_581625818(EndpointRef source, EndpointRef target)
        {
            return _baseObject.CanConnect(source, target);
        }
        public void ConnectAsync(EndpointRef source, EndpointRef target, IComponentDataService2initActionGeneratedRemoteObject7 initAction, RemoteCompletionSource<IConnection> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<IConnection>(() => _baseObject.ConnectAsync(source, target, new IComponentDataService2initActionGeneratedAdapter7(initAction, _serviceLibrary).Invoke), completionSource, _serviceLibrary);
        }
        public ConnectionResult CanRemoveConnection_2056078244(Guid connectionId)
        {
            return _baseObject.CanRemoveConnection(connectionId);
        }
        public void RemoveConnectionAsync(Guid connectionId, RemoteCompletionSource<ConnectionResult> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<ConnectionResult>(() => _baseObject.RemoveConnectionAsync(connectionId), completionSource, _serviceLibrary);
        }
        public object Component
        {
            get
            {
                // The cast reads Component through IComponentDataService, the base interface that
                // the caller-side adapter also implements.
                return IComponentObjectCreator0.CreateGeneratedRemoteObject(((IComponentDataService)_baseObject).Component, _serviceLibrary);
            }
        }
        public object ComponentGraph
        {
            get
            {
                return IComponentGraphObjectCreator0.CreateGeneratedRemoteObject(((IComponentDataService)_baseObject).ComponentGraph, _serviceLibrary);
            }
        }
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Called once the last lifetime token on this object is revoked; after the base cleanup it
        /// also detaches the object from its remoting lease.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease) GetLifetimeService();
            if(lease != null)
            {
                // Removes this object as a sponsor of its own lease; any failure is ignored so the
                // Cancel step still runs.
                try { lease.Unregister(this); }
                catch { }
                // Looks up a non-public instance method named Cancel on the lease's runtime type
                // by reflection and calls it with no arguments; when no such method exists,
                // nothing more happens.
                var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethod?.Invoke(lease, null);
            }
        }

    }
}
