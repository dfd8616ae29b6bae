/*
 * Lets callers on one side of the add-in boundary rename elements and set parameter values held on
 * the other side. The adapter wraps each ICtrApplicationElement or ICtrParameter argument as a
 * remote object through its object creator, and wraps the parameter value through the service
 * library. It then calls the matching remote-object method with a bool completion source. The
 * remote object unwraps those arguments back into adapters before calling the real service inside
 * CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask. Callers receive a plain Task with no result
 * value.
 */
using global::System;
using global::System.Linq;

namespace Zallevia.ApplicationModel.Contract
{
    public class ICtrApplicationElementServiceGeneratedAdapter : global::Zallevia.ApplicationModel.Contract.ICtrApplicationElementService, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ICtrApplicationElementServiceGeneratedRemoteObject _remoteObject;
        public ICtrApplicationElementServiceGeneratedAdapter(
            ICtrApplicationElementServiceGeneratedRemoteObject remoteObject,
            global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // Lifetime token on the remote service, held until Destroy; null when built around a
            // null remote object.
            _handle = remoteObject == null ? null : new global::System.AddIn.Pipeline.ContractHandle((global::System.AddIn.Contract.IContract) remoteObject);
        }
        public global::System.Threading.Tasks.Task UpdateNameAsync(global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement element, string name)
        {
            try {
            global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> taskCompletionSource = null;
                // The interface returns a non-generic Task, so a bool completion source is used
                // and its Task<bool> is handed back as a plain Task.
                taskCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // A null element stays null instead of going through the creator; otherwise the
                // element is wrapped as a remote object the other side can call back into.
                _remoteObject.UpdateNameAsync(element==null?null:global::Zallevia.ApplicationModel.Contract.ICtrApplicationElementObjectCreator0.CreateGeneratedRemoteObject(element, _serviceLibrary), name, taskCompletionSource);
                return taskCompletionSource.Task;
            }
            catch (global::System.NullReferenceException)
            {
                return null;
            }
            
        }
        public global::System.Threading.Tasks.Task UpdateParameterAsync<T>(global::Zallevia.ApplicationModel.Contract.ICtrParameter parameter, T parameterValue)
        {
            try {
            global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> taskCompletionSource = null;
                taskCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // Both arguments are wrapped: the parameter through ICtrParameterObjectCreator0
                // and the value of type T through CreateRemoteObject<T>, which the remote side
                // reverses with CreateAdapterObject<T>. T is passed on as a type argument, so both
                // sides use the same value type.
                _remoteObject.UpdateParameterAsync<T>(parameter==null?null:global::Zallevia.ApplicationModel.Contract.ICtrParameterObjectCreator0.CreateGeneratedRemoteObject(parameter, _serviceLibrary), _serviceLibrary.CreateRemoteObject<T>(parameterValue), taskCompletionSource);
                return taskCompletionSource.Task;
            }
            catch (global::System.NullReferenceException)
            {
                return null;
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
                // Failures, including a null handle, are swallowed so Destroy is safe to reach
                // from the finalizer.
                _handle.Dispose();
            }
            catch (global::System.Exception)
            {
                
            }
            // Once cleared, both update methods return null instead of a Task.
            _remoteObject = null;
        }
        ~ICtrApplicationElementServiceGeneratedAdapter()
        {
            Destroy();
        }
    }

    public class ICtrApplicationElementServiceGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ICtrApplicationElementService _baseObject;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        public ICtrApplicationElementServiceGeneratedRemoteObject(
            global::Zallevia.ApplicationModel.Contract.ICtrApplicationElementService baseObject,
            global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void UpdateNameAsync( object element, string name, global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            // The element arrives typed as object and is rewrapped as an ICtrApplicationElement
            // adapter; a null element reaches the service as null.
            global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.UpdateNameAsync(element==null?null:(global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement)global::Zallevia.ApplicationModel.Contract.ICtrApplicationElementObjectCreator0.CreateGeneratedAdapter(element, _serviceLibrary), name),
                completionSource, _serviceLibrary);
        }
        
        public void UpdateParameterAsync<T>( object parameter, object parameterValue, global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            // Reverses the adapter side's wrapping: the parameter goes back through
            // CreateGeneratedAdapter and the value through CreateAdapterObject<T>.
            global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.UpdateParameterAsync<T>(parameter==null?null:(global::Zallevia.ApplicationModel.Contract.ICtrParameter)global::Zallevia.ApplicationModel.Contract.ICtrParameterObjectCreator0.CreateGeneratedAdapter(parameter, _serviceLibrary), _serviceLibrary.CreateAdapterObject<T>(parameterValue)),
                completionSource, _serviceLibrary);
        }

        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            // After the base revoke handling, the lease is detached by unregistering this sponsor,
            // ignoring errors, and invoking a non-public Cancel method if reflection finds one.
            base.OnFinalRevoke();
            var lifetime =(System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lifetime == null) return;
            try
            {
                lifetime.Unregister(this);
            }
            catch
            {
            }
            var methodInfo = lifetime.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            methodInfo?.Invoke(lifetime, null);
        }
    }
}
