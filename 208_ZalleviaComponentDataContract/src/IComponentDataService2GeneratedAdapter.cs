/*
 * Wraps a remote IComponentDataService2GeneratedRemoteObject so that callers can use it as an
 * IComponentDataService2, and supplies the callback wrappers that carry delegates across the same
 * boundary. Synchronous members forward straight to the remote object's suffixed methods. Each
 * async member creates a GeneratedTypesCompletionSource, hands it to the remote object together
 * with any callback wrapped in a ...GeneratedRemoteObject class, and returns the source's Task.
 * Object results such as components, graphs and event sources arrive as remote objects and are
 * turned into local adapters through the ObjectCreator helpers and the shared ServiceTypeLibrary.
 * Destroy releases the lifetime handle and clears the remote object, after which the async members
 * return faulted tasks.
 */
using System;
using System.AddIn.Pipeline;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.ComponentData.Contract
{
    /// <summary>
    /// One instance serves both IComponentDataService2 and IComponentDataService, so Component and
    /// ComponentGraph answer callers of either interface.
    /// </summary>
    public class IComponentDataService2GeneratedAdapter: IComponentDataService2, IComponentDataService, IGeneratedTypesBase
    {
        /// <summary>
        /// Holds a lifetime token on the remote object from construction until Destroy, which keeps
        /// the remote object alive meanwhile; it stays null when the constructor receives a null
        /// remote object.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Cleared by Destroy; IsGeneratedPipeElementValid reports whether this field is still set.
        /// </summary>
        private IComponentDataService2GeneratedRemoteObject _remoteObject;
        
        /// <summary>
        /// The ContractHandle is created only for a non-null remote object, so a null argument
        /// gives an adapter whose IsGeneratedPipeElementValid returns false.
        /// </summary>
        public IComponentDataService2GeneratedAdapter(IComponentDataService2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            if (remoteObject != null)
            {
                _handle = new ContractHandle(remoteObject);
            }
        }
        public IEventSource<IComponentDataService2, IComponent> ComponentToolInitialized
        {
            get
            {
                // Each read asks IEventSourceObjectCreator2 for an adapter over the remote
                // object's event source, typed with this service as sender and IComponent as
                // payload.
                return (IEventSource<IComponentDataService2, IComponent>)IEventSourceObjectCreator2.CreateGeneratedAdapter<IComponentDataService2, IComponent>(_remoteObject.ComponentToolInitialized, _serviceLibrary);
            }
        }
        public bool IsComponentToolInitialized(Guid componentId)
        {
            // Unlike the async members, this call has no catch, so after Destroy it throws
            // NullReferenceException straight to the caller.
            return _remoteObject.IsComponentToolInitialized_441160874(componentId);
        }
        public Task<ComponentResult> InitializeComponentToolAsync(Guid componentId, Action<String> messageHandler)
        {
            try
            {
                RemoteCompletionSource<ComponentResult> __task1 = null;
                // The completion source exists before the remote call so the remote side can later
                // set its result or fault; the Task returned below reflects whatever the remote
                // side reports through it.
                __task1 = new GeneratedTypesCompletionSource<ComponentResult>(_serviceLibrary);
                // messageHandler is wrapped in
                // IComponentDataService2messageHandlerGeneratedRemoteObject1 so a ContractBase
                // object crosses the boundary instead of the delegate; a null handler is still
                // wrapped, and its Invoke then does nothing.
                _remoteObject.InitializeComponentToolAsync(componentId, new IComponentDataService2messageHandlerGeneratedRemoteObject1(messageHandler, _serviceLibrary), __task1);
                return __task1.Task;
            }
            catch (NullReferenceException ex)
            {
               // Returns a Task faulted with the error, for example once Destroy has cleared the
               // remote object.
               return Task.FromException<ComponentResult>(ex);
            }
        }
        public Task<IComponent> AddComponentAsync(CatalogItemData2 catalogItem, String name, Action<IComponent> initAction)
        {
            try
            {
                RemoteCompletionSource<IComponent> __task2 = null;
                __task2 = new GeneratedTypesCompletionSource<IComponent>(_serviceLibrary);
                // Example of the callback path: when the service reports a new component,
                // initActionGeneratedAdapter3.Invoke turns the IComponent into a remote object,
                // initActionGeneratedRemoteObject3.Invoke turns it back into an IComponent
                // adapter, and only then is initAction called with it.
                _remoteObject.AddComponentAsync(catalogItem, name, new IComponentDataService2initActionGeneratedRemoteObject3(initAction, _serviceLibrary), __task2);
                return __task2.Task;
            }
            catch (NullReferenceException ex)
            {
               // Returns a faulted Task when the remote object is gone.
               return Task.FromException<IComponent>(ex);
            }
        }
        public ComponentResult CanRemoveComponent(Guid componentId)
        {
            // ComponentResult goes through no object-creator step, unlike the IComponent and
            // IConnection results.
            return _remoteObject.CanRemoveComponent_670134516(componentId);
        }
        public Task<ComponentResult> RemoveComponentAsync(Guid componentId)
        {
            try
            {
                RemoteCompletionSource<ComponentResult> __task3 = null;
                __task3 = new GeneratedTypesCompletionSource<ComponentResult>(_serviceLibrary);
                // No callback is involved, so only the id and the completion source cross the
                // boundary.
                _remoteObject.RemoveComponentAsync(componentId, __task3);
                return __task3.Task;
            }
            catch (NullReferenceException ex)
            {
               // Returns a faulted Task when the remote object is gone.
               return Task.FromException<ComponentResult>(ex);
            }
        }
        public ConnectionResult CanConnect(EndpointRef source, EndpointRef target)
        {
            return _remoteObject.CanConnect_581625818(source, target);
        }
        public Task<IConnection> ConnectAsync(EndpointRef source, EndpointRef target, Action<IConnection> initAction)
        {
            try
            {
                RemoteCompletionSource<IConnection> __task4 = null;
                __task4 = new GeneratedTypesCompletionSource<IConnection>(_serviceLibrary);
                // Same pattern as AddComponentAsync, but the wrapper is the
                // ...GeneratedRemoteObject7 type, which converts IConnection values instead of
                // IComponent.
                _remoteObject.ConnectAsync(source, target, new IComponentDataService2initActionGeneratedRemoteObject7(initAction, _serviceLibrary), __task4);
                return __task4.Task;
            }
            catch (NullReferenceException ex)
            {
               // Returns a faulted Task when the remote object is gone.
               return Task.FromException<IConnection>(ex);
            }
        }
        public ConnectionResult CanRemoveConnection(Guid connectionId)
        {
            return _remoteObject.CanRemoveConnection_2056078244(connectionId);
        }
        public Task<ConnectionResult> RemoveConnectionAsync(Guid connectionId)
        {
            try
            {
                RemoteCompletionSource<ConnectionResult> __task5 = null;
                __task5 = new GeneratedTypesCompletionSource<ConnectionResult>(_serviceLibrary);
                _remoteObject.RemoveConnectionAsync(connectionId, __task5);
                return __task5.Task;
            }
            catch (NullReferenceException ex)
            {
               // Returns a faulted Task when the remote object is gone.
               return Task.FromException<ConnectionResult>(ex);
            }
        }
        public IComponent Component
        {
            get
            {
                // The remote object's Component is converted into an IComponent adapter on every
                // read.
                return (IComponent)IComponentObjectCreator0.CreateGeneratedAdapter(_remoteObject.Component, _serviceLibrary);
            }
        }
        public IComponentGraph ComponentGraph
        {
            get
            {
                return (IComponentGraph)IComponentGraphObjectCreator0.CreateGeneratedAdapter(_remoteObject.ComponentGraph, _serviceLibrary);
            }
        }
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        public void Destroy()
        {
            try
            {
                // Disposing the handle gives back the lifetime token taken in the constructor; any
                // exception is ignored, including the NullReferenceException raised when no handle
                // was ever created, so the field below is always cleared.
                _handle.Dispose();
            }
            catch (Exception)
            {}
            _remoteObject = null;
        }
        /// <summary>
        /// Runs Destroy so the lifetime token is given back even when no caller called Destroy.
        /// </summary>
        ~IComponentDataService2GeneratedAdapter()
        {
            Destroy();
        }
    }
    /// <summary>
    /// Lives on the calling side and is passed to the remote object in place of the message
    /// delegate; its Invoke forwards a string to the wrapped Action.
    /// </summary>
    public class IComponentDataService2messageHandlerGeneratedRemoteObject1 : ContractBase
    {
        private readonly Action<String> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        public IComponentDataService2messageHandlerGeneratedRemoteObject1(Action<String> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(string p0)
        {
            // Strings need no conversion, so p0 passes through; a null action makes this call do
            // nothing.
            _wrappedObject?.Invoke(p0);
        }
    }
    /// <summary>
    /// Built on the service side around the received messageHandler remote object; its handle keeps
    /// that object alive, and its Invoke becomes the Action&lt;String&gt; handed to the service.
    /// </summary>
    public class IComponentDataService2messageHandlerGeneratedAdapter1
    {
        private ContractHandle _handle;
        private readonly IComponentDataService2messageHandlerGeneratedRemoteObject1 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        public IComponentDataService2messageHandlerGeneratedAdapter1(IComponentDataService2messageHandlerGeneratedRemoteObject1 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }
        public void Invoke(String p0)
        {
            _wrappedObject?.Invoke(p0);
        }
    }
    /// <summary>
    /// Caller-side wrapper for the AddComponentAsync init action; its Invoke receives the component
    /// as a plain object from the other side.
    /// </summary>
    public class IComponentDataService2initActionGeneratedRemoteObject3 : ContractBase
    {
        private readonly Action<IComponent> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        public IComponentDataService2initActionGeneratedRemoteObject3(Action<IComponent> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(object p0)
        {
            // A non-null argument is turned into an IComponent adapter before the action sees it;
            // null is passed on as null.
            _wrappedObject?.Invoke((p0 == null) ? null: (IComponent)IComponentObjectCreator0.CreateGeneratedAdapter(p0, _serviceLibrary));
        }
    }
    public class IComponentDataService2initActionGeneratedAdapter3
    {
        private ContractHandle _handle;
        private readonly IComponentDataService2initActionGeneratedRemoteObject3 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        public IComponentDataService2initActionGeneratedAdapter3(IComponentDataService2initActionGeneratedRemoteObject3 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }
        /// <summary>
        /// Reverses the conversion in initActionGeneratedRemoteObject3: the service's IComponent is
        /// wrapped as a remote object so it can cross back to the caller, and null stays null.
        /// </summary>
        public void Invoke(IComponent p0)
        {
            _wrappedObject?.Invoke((p0 == null) ? null: IComponentObjectCreator0.CreateGeneratedRemoteObject(p0, _serviceLibrary));
        }
    }
    /// <summary>
    /// Counterpart of initActionGeneratedRemoteObject3 for ConnectAsync, converting the incoming
    /// object into an IConnection adapter.
    /// </summary>
    public class IComponentDataService2initActionGeneratedRemoteObject7 : ContractBase
    {
        private readonly Action<IConnection> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        public IComponentDataService2initActionGeneratedRemoteObject7(Action<IConnection> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(object p0)
        {
            _wrappedObject?.Invoke((p0 == null) ? null: (IConnection)IConnectionObjectCreator0.CreateGeneratedAdapter(p0, _serviceLibrary));
        }
    }
    /// <summary>
    /// Service-side wrapper for the ConnectAsync init action; it holds a lifetime handle on the
    /// caller's wrapper and converts each IConnection into a remote object before forwarding.
    /// </summary>
    public class IComponentDataService2initActionGeneratedAdapter7
    {
        private ContractHandle _handle;
        private readonly IComponentDataService2initActionGeneratedRemoteObject7 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        public IComponentDataService2initActionGeneratedAdapter7(IComponentDataService2initActionGeneratedRemoteObject7 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }
        public void Invoke(IConnection p0)
        {
            _wrappedObject?.Invoke((p0 == null) ? null: IConnectionObjectCreator0.CreateGeneratedRemoteObject(p0, _serviceLibrary));
        }
    }
}
