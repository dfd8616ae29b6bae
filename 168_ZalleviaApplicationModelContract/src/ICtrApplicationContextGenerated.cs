/*
 * Bridges ICtrApplicationContext across an add-in pipeline boundary in two halves. The remote
 * object wraps a real context on the side that owns it. For each call, it hands
 * CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask a lambda over that context plus the caller's
 * completion source. The adapter implements the same interface on the other side: each async
 * method builds a completion source, passes it to the matching remote-object method and returns
 * that source's Task, so results arrive through the source rather than as return values. The
 * adapter keeps the remote object alive through a ContractHandle until Destroy runs, and the
 * remote object detaches its remoting lease when its last lifetime token is revoked.
 */
using global::System;
using global::System.Linq;

namespace Zallevia.ApplicationModel.Contract
{
    public class ICtrApplicationContextGeneratedAdapter : global::Zallevia.ApplicationModel.Contract.ICtrApplicationContext, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Holds a lifetime token on the remote contract for as long as the adapter lives;
        /// disposing it in Destroy gives that token back. It is null when the adapter was built
        /// around a null remote object.
        /// </summary>
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Cleared by Destroy; the async methods and IsGeneratedPipeElementValid use that null to
        /// tell a destroyed adapter from a live one.
        /// </summary>
        private ICtrApplicationContextGeneratedRemoteObject _remoteObject;
        public ICtrApplicationContextGeneratedAdapter(
            ICtrApplicationContextGeneratedRemoteObject remoteObject,
            global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object yields a null handle rather than an exception here; the later
            // Dispose on it throws inside Destroy and is absorbed by its catch.
            _handle = remoteObject == null ? null : new global::System.AddIn.Pipeline.ContractHandle((global::System.AddIn.Contract.IContract) remoteObject);
        }
        public global::System.Threading.Tasks.Task<global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement> GetApplicationAsync()
        {
            try {
            global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement> taskCompletionSource = null;
                // The completion source is built with the service library and is what the remote
                // side completes; its Task is the value handed back to the caller.
                taskCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement>(_serviceLibrary);
                // Throws NullReferenceException once Destroy has cleared _remoteObject, and the
                // catch below turns that into a null Task, so callers get null rather than a
                // faulted Task.
                _remoteObject.GetApplicationAsync( taskCompletionSource);
                return taskCompletionSource.Task;
            }
            catch (global::System.NullReferenceException)
            {
                return null;
            }
            
        }
        public global::System.Threading.Tasks.Task<global::Zallevia.ApplicationModel.Contract.CtrRenderedElementData[]> GetRenderedElementsAsync(string plcName)
        {
            try {
            global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.ApplicationModel.Contract.CtrRenderedElementData[]> taskCompletionSource = null;
            if (typeof(global::Zallevia.ApplicationModel.Contract.CtrRenderedElementData[]) == typeof(global::System.Windows.FrameworkElement))
            {
                taskCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.FrameworkElementCompletionSource<global::Zallevia.ApplicationModel.Contract.CtrRenderedElementData[]>(_serviceLibrary);
            }
            else
            {
                taskCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<global::Zallevia.ApplicationModel.Contract.CtrRenderedElementData[]>(_serviceLibrary);
            }
                // plcName passes through unchanged; the remote side captures it in the lambda that
                // calls the context's own GetRenderedElementsAsync.
                _remoteObject.GetRenderedElementsAsync(plcName, taskCompletionSource);
                return taskCompletionSource.Task;
            }
            catch (global::System.NullReferenceException)
            {
                return null;
            }
            
        }
        public global::System.Threading.Tasks.Task<global::Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]> GetElementDefinitionsUsedInApplicationAsync()
        {
            try {
            global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]> taskCompletionSource = null;
            if (typeof(global::Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]) == typeof(global::System.Windows.FrameworkElement))
            {
                taskCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.FrameworkElementCompletionSource<global::Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]>(_serviceLibrary);
            }
            else
            {
                taskCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<global::Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]>(_serviceLibrary);
            }
                // Same pattern as the other two calls: the remote object fills the source and the
                // caller awaits its Task.
                _remoteObject.GetElementDefinitionsUsedInApplicationAsync(taskCompletionSource);
                return taskCompletionSource.Task;
            }
            catch (global::System.NullReferenceException)
            {
                return null;
            }
            
        }

        
        public bool IsGeneratedPipeElementValid()
        {
            // False when the adapter was constructed with a null remote object and again after
            // Destroy.
            return _remoteObject != null;
        }
        public void Destroy()
        {
            try
            {
                // Any failure here, including the NullReferenceException from a null handle, is
                // swallowed, so Destroy can be called from the finalizer without throwing.
                _handle.Dispose();
            }
            catch (global::System.Exception)
            {
                
            }
            // After this, every async call returns null and IsGeneratedPipeElementValid returns
            // false.
            _remoteObject = null;
        }
        ~ICtrApplicationContextGeneratedAdapter()
        {
            // Runs when the adapter is collected without an explicit Destroy, so the lifetime
            // token on the remote contract is still given back.
            Destroy();
        }
    }

    public class ICtrApplicationContextGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ICtrApplicationContext _baseObject;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        public ICtrApplicationContextGeneratedRemoteObject(
            global::Zallevia.ApplicationModel.Contract.ICtrApplicationContext baseObject,
            global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void GetApplicationAsync( global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement> completionSource)
        {
            // The context call is passed as a lambda, so it runs inside the executer, which
            // reports its outcome into completionSource.
            global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.GetApplicationAsync(),
                completionSource, _serviceLibrary);
        }
        
        public void GetRenderedElementsAsync(string plcName, global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.ApplicationModel.Contract.CtrRenderedElementData[]> completionSource)
        {
            global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.GetRenderedElementsAsync(plcName),
                completionSource, _serviceLibrary);
        }
        
        public void GetElementDefinitionsUsedInApplicationAsync(global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.ApplicationModel.Contract.CtrElementDefinitionData[]> completionSource)
        {
            global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.GetElementDefinitionsUsedInApplicationAsync(),
                completionSource, _serviceLibrary);
        }

        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            // ContractBase calls this when the last lifetime token is revoked; the base handling
            // runs first, then the remoting lease is detached from this object.
            base.OnFinalRevoke();
            var lifetime =(System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            // Without a lease there is nothing to unregister or cancel.
            if (lifetime == null) return;
            try
            {
                // Removes this object as a sponsor of its own lease; any exception is ignored so
                // the cancel step below still runs.
                lifetime.Unregister(this);
            }
            catch
            {
            }
            // Looks up a non-public instance method named Cancel on the lease's runtime type by
            // reflection; FirstOrDefault takes the first match or null.
            var methodInfo = lifetime.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            // When no such method exists the null-conditional skips the call; otherwise it is
            // invoked with no arguments.
            methodInfo?.Invoke(lifetime, null);
        }
    }
}
