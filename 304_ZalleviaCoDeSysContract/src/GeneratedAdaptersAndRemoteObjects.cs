/*
 * Carries objects across an add-in pipeline boundary in both directions. Remote objects derive
 * from ContractBase and wrap a real implementation, turning returned objects into remote objects
 * through the ServiceTypeLibrary or an object creator. Adapters implement the view interface on
 * the other side: each holds a ContractHandle on its remote object and turns the returned objects
 * back into adapters. A call on an adapter forwards to the suffixed method of its remote object,
 * which forwards to the base object. Adapter Destroy releases the handle, and remote OnFinalRevoke
 * then detaches the object from its remoting lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using System.Windows;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Remote side of IGenericCoDeSys, exposing the wrapped implementation's instance lookup, state
    /// and action event through the contract.
    /// </summary>
    public class IGenericCoDeSysGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        IGenericCoDeSys _baseObject;
        ServiceTypeLibrary _serviceLibrary;
        readonly IDispatcherService _uiDispatcher;
        
        public IGenericCoDeSysGeneratedRemoteObject(IGenericCoDeSys baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// WPF elements take a separate path: the element is handed to the global view cache with a
        /// factory that builds the native handle contract on the element's own Dispatcher, because
        /// FrameworkElementAdapters.ViewToContractAdapter must run on the element's UI thread. The
        /// cast through object is needed because a generic T cannot be cast straight to
        /// FrameworkElement. Every other T is wrapped by CreateRemoteObject&lt;T&gt;.
        /// </summary>
        public object GetInstance_1703626562<T>()
        {
            if (typeof(T) == typeof(FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((FrameworkElement)(object)_baseObject.GetInstance<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject<T>(_baseObject.GetInstance<T>());
            }
        }
        
        public CoDeSysState State
        {
            get
            {
                return _baseObject.State;
            }
        }
        
        public object ActionReported
        {
            get
            {
                // Each read builds a new remote wrapper around the event source, typed as ICoDeSys
                // sending string.
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICoDeSys, string>(_baseObject.ActionReported, _serviceLibrary);
            }
        }
        
        /// <summary>
        /// Stays true as long as a base object was supplied, since nothing in this class clears
        /// _baseObject.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        /// <summary>
        /// Runs once the last lifetime token on this contract is revoked; base cleanup goes first.
        /// The lease is null when no lifetime service is attached, and then nothing else is done.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lease == null)
                return;
            try
            {
                // Failures here are swallowed so the cancel step below still runs.
                lease.Unregister(this);
            }
            catch
            {
            }
            
            // The lease type's non-public instance method named Cancel is found by reflection and
            // called with no arguments; if no such method exists, m is null and the call is
            // skipped.
            var m = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => ((System.Reflection.MethodInfo)info).Name == "Cancel");
            m?.Invoke(lease, null);
        }
    }
    
    /// <summary>
    /// View-side adapter for IResult&lt;T&gt;, turning calls on the interface into calls on the
    /// remote object.
    /// </summary>
    public class IResultGeneratedAdapter<T> : IResult<T>, IGeneratedTypesBase
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        IResultGeneratedRemoteObject<T> _remoteObject;
        
        public IResultGeneratedAdapter(IResultGeneratedRemoteObject<T> remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object leaves the handle null. Destroy's Dispose call then throws, and
            // its catch absorbs the exception.
            _handle = (remoteObject != null ? new ContractHandle(remoteObject) : null);
        }
        
        public T Value
        {
            get
            {
                // The remote side returns Value as an already wrapped remote object, and
                // CreateAdapterObject<T> converts it back to T. This is the inverse of the remote
                // object's Value getter.
                return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.Value);
            }
        }
        
        public string[] Errors
        {
            get
            {
                // String arrays and bools are passed through without any wrapping.
                return _remoteObject.Errors;
            }
        }
        
        public bool HasErrors
        {
            get
            {
                return _remoteObject.HasErrors;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        
        /// <summary>
        /// Disposing the handle gives up this adapter's lifetime token, which lets the remote
        /// object reach OnFinalRevoke. Clearing _remoteObject makes IsGeneratedPipeElementValid
        /// return false, and any later member call would throw NullReferenceException.
        /// </summary>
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
        /// Releases the handle even when the caller never calls Destroy. If Destroy already ran,
        /// any failure from the repeated Dispose is caught there.
        /// </summary>
        ~IResultGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    /// <summary>
    /// Remote side of IResult&lt;T&gt;, wrapping the real result for the adapter above.
    /// </summary>
    public class IResultGeneratedRemoteObject<T> : ContractBase, IGeneratedTypesBase
    {
        IResult<T> _baseObject;
        ServiceTypeLibrary _serviceLibrary;
        readonly IDispatcherService _uiDispatcher;
        
        public IResultGeneratedRemoteObject(IResult<T> baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public object Value
        {
            get
            {
                // Value is wrapped with CreateRemoteObject<T> before it crosses the boundary.
                return _serviceLibrary.CreateRemoteObject<T>(_baseObject.Value);
            }
        }
        
        public string[] Errors
        {
            get
            {
                return _baseObject.Errors;
            }
        }
        
        public bool HasErrors
        {
            get
            {
                return _baseObject.HasErrors;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        /// <summary>
        /// Same lease teardown as the other remote objects: unregister, ignoring failures, then
        /// invoke the lease's non-public Cancel if one is found.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lease == null)
                return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            
            var m = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => ((System.Reflection.MethodInfo)info).Name == "Cancel");
            m?.Invoke(lease, null);
        }
    }
    
    /// <summary>
    /// View-side adapter for IWorkspaceManager. Workspace lookups come back as remote objects and
    /// are wrapped again as IWorkspace adapters.
    /// </summary>
    public class IWorkspaceManagerGeneratedAdapter : IWorkspaceManager, IGeneratedTypesBase
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        IWorkspaceManagerGeneratedRemoteObject _remoteObject;
        
        public IWorkspaceManagerGeneratedAdapter(IWorkspaceManagerGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = (remoteObject != null ? new ContractHandle(remoteObject) : null);
        }
        
        public Zallevia.CoDeSys.Contract.View.IWorkspace GetWorkspace(System.Guid instanceGuid)
        {
            // The remote call returns an untyped object.
            // IWorkspaceObjectCreator0.CreateGeneratedAdapter wraps it, and the result is cast to
            // the view IWorkspace.
            return (Zallevia.CoDeSys.Contract.View.IWorkspace)Zallevia.CoDeSys.Contract.View.IWorkspaceObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetWorkspace_1696874824(instanceGuid), _serviceLibrary);
        }
        
        public Zallevia.CoDeSys.Contract.View.IWorkspace CreateWorkspace(System.Guid componentId)
        {
            return (Zallevia.CoDeSys.Contract.View.IWorkspace)Zallevia.CoDeSys.Contract.View.IWorkspaceObjectCreator0.CreateGeneratedAdapter(_remoteObject.CreateWorkspace_1512601104(componentId), _serviceLibrary);
        }
        
        public void DestroyWorkspace(System.Guid instanceGuid)
        {
            // Guid arguments and bool results cross by value, so these calls need no conversion.
            _remoteObject.DestroyWorkspace_1474843038(instanceGuid);
        }
        
        public bool Contains(System.Guid instanceGuid)
        {
            return _remoteObject.Contains_1744199098(instanceGuid);
        }
        
        public void ActivateWorkspace(System.Guid instanceGuid)
        {
            _remoteObject.ActivateWorkspace_178663551(instanceGuid);
        }
        
        public bool IsActiveWorkspace(System.Guid instanceGuid)
        {
            return _remoteObject.IsActiveWorkspace_1633239152(instanceGuid);
        }
        
        public Zallevia.CoDeSys.Contract.View.IWorkspace DefaultWorkspace
        {
            get
            {
                // Each read creates a new adapter around the remote default workspace.
                return (Zallevia.CoDeSys.Contract.View.IWorkspace)Zallevia.CoDeSys.Contract.View.IWorkspaceObjectCreator0.CreateGeneratedAdapter(_remoteObject.DefaultWorkspace, _serviceLibrary);
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        
        /// <summary>
        /// Releases the lifetime token and clears the remote reference, with the same effects as
        /// the Destroy method of the result adapter.
        /// </summary>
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
        /// Finalizer fallback so the handle is still released if Destroy was never called.
        /// </summary>
        ~IWorkspaceManagerGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    /// <summary>
    /// Remote side of IWorkspaceManager. Each method forwards to the wrapped manager, and any
    /// IWorkspace it returns is wrapped as a remote object.
    /// </summary>
    public class IWorkspaceManagerGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        IWorkspaceManager _baseObject;
        ServiceTypeLibrary _serviceLibrary;
        readonly IDispatcherService _uiDispatcher;
        
        public IWorkspaceManagerGeneratedRemoteObject(IWorkspaceManager baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public object GetWorkspace_1696874824(System.Guid instanceGuid)
        {
            // The workspace from the base manager is wrapped by IWorkspaceObjectCreator0 so it can
            // cross the boundary.
            return Zallevia.CoDeSys.Contract.View.IWorkspaceObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetWorkspace(instanceGuid), _serviceLibrary);
        }
        
        public object CreateWorkspace_1512601104(System.Guid componentId)
        {
            return Zallevia.CoDeSys.Contract.View.IWorkspaceObjectCreator0.CreateGeneratedRemoteObject(_baseObject.CreateWorkspace(componentId), _serviceLibrary);
        }
        
        public void DestroyWorkspace_1474843038(System.Guid instanceGuid)
        {
            _baseObject.DestroyWorkspace(instanceGuid);
        }
        
        public bool Contains_1744199098(System.Guid instanceGuid)
        {
            return _baseObject.Contains(instanceGuid);
        }
        
        public void ActivateWorkspace_178663551(System.Guid instanceGuid)
        {
            _baseObject.ActivateWorkspace(instanceGuid);
        }
        
        public bool IsActiveWorkspace_1633239152(System.Guid instanceGuid)
        {
            return _baseObject.IsActiveWorkspace(instanceGuid);
        }
        
        public object DefaultWorkspace
        {
            get
            {
                // A new remote wrapper is created on each read of the default workspace.
                return Zallevia.CoDeSys.Contract.View.IWorkspaceObjectCreator0.CreateGeneratedRemoteObject(_baseObject.DefaultWorkspace, _serviceLibrary);
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        /// <summary>
        /// Lease teardown, the same steps as in the other remote objects of this file.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lease == null)
                return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            
            var m = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => ((System.Reflection.MethodInfo)info).Name == "Cancel");
            m?.Invoke(lease, null);
        }
    }
}
