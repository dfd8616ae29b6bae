/*
 * Carries INavigationService across an add-in boundary. INavigationServiceObjectCreator0 wraps a
 * real service in an INavigationServiceGeneratedRemoteObject and wraps that in an
 * INavigationServiceGeneratedAdapter for the caller. NavigateToAsync does not pass a Task across
 * the boundary. Instead, the adapter creates a completion source, the remote object hands the real
 * call and that source to CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask, and the caller
 * waits on the source's Task. Dispose is forwarded to the real service, while Destroy only
 * releases this side's hold on the remote object.
 */
#pragma warning disable 1591

using System.Linq;

namespace Zallevia.SuiteUI.Contract.Navigation
{
    /// <summary>
    /// Client side of the bridge. The ContractHandle keeps the remote object alive until Destroy,
    /// which the finalizer also calls.
    /// </summary>
    public class INavigationServiceGeneratedAdapter : Zallevia.SuiteUI.Contract.Navigation.INavigationService, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.SuiteUI.Contract.Navigation.INavigationServiceGeneratedRemoteObject _remoteObject;



        public INavigationServiceGeneratedAdapter(Zallevia.SuiteUI.Contract.Navigation.INavigationServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }



        /// <summary>
        /// Only NullReferenceException becomes a faulted Task. Any other exception from creating
        /// the source or from the remote call reaches the caller directly. The source is typed bool
        /// even though the method returns a plain Task.
        /// </summary>
        public System.Threading.Tasks.Task NavigateToAsync(System.Uri uri)
        {
	        try
	        {
	            Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> remoteCompletionSource = null;
	            remoteCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
            
	            // After Destroy, _remoteObject is null, so this call throws
	            // NullReferenceException; the catch below turns that into a faulted Task.
	            _remoteObject.NavigateToAsync(uri, remoteCompletionSource);
             
	            return remoteCompletionSource.Task;
            }
	        catch (System.NullReferenceException ex)
	        {
	            // the adapter might have been destructed if the result from the server is delayed and after the client got destructed
	            // in this case, a NullReference is thrown
	            // As the function that is called without a result might have been executed and if this function is relevant doesn't matter
	            // we return a Task faulted with the error.
	            return System.Threading.Tasks.Task.FromException(ex);
	        }
        }

        /// <summary>
        /// Disposes the real service on the other side through Dispose_56182074. It neither
        /// releases the handle nor clears the remote object, and after Destroy it throws
        /// NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            _remoteObject.Dispose_56182074();
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Every exception from disposing the handle is swallowed, including the one for a null
        /// handle, so repeated calls and the finalizer's call do not throw.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (System.Exception)
            {
            }

            _remoteObject = null;
        }
    
        ~INavigationServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    /// <summary>
    /// Server side around the real INavigationService. serviceLibrary must not be null, because the
    /// constructor reads its DispatcherService.
    /// </summary>
    public class INavigationServiceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.SuiteUI.Contract.Navigation.INavigationService _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;



        public INavigationServiceGeneratedRemoteObject(Zallevia.SuiteUI.Contract.Navigation.INavigationService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;

        }



        /// <summary>
        /// The lambda defers the real call to ExecuteTask, which also receives the completion
        /// source that the adapter waits on.
        /// </summary>
        public void NavigateToAsync(System.Uri uri, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
	        Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.NavigateToAsync(uri), completionSource, _serviceLibrary);
        }

        /// <summary>
        /// Disposes the wrapped service itself, not this wrapper; this class does not implement
        /// IDisposable.
        /// </summary>
        public void Dispose_56182074()
        {
            _baseObject.Dispose();
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// After the base revoke, this object stops sponsoring its own lease and then calls the
        /// lease's non-public Cancel method with no arguments if reflection finds one. Both steps
        /// are skipped when there is no ILease.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

	        var lifetime = this.GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (lifetime == null)
                return; // For some reason we might have only a null reference

            try
            {
                lifetime.Unregister(this);
            }
            catch
            {
                // ignore errors here
            }

            var mi = lifetime.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");

            mi?.Invoke(lifetime, null);
        }
    }

    /// <summary>
    /// Each method returns null for null input or an object of the wrong type; otherwise it returns
    /// the new remote object or adapter, typed as object.
    /// </summary>
    public static class INavigationServiceObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            Zallevia.SuiteUI.Contract.Navigation.INavigationService interfaceInstance = originalObject as Zallevia.SuiteUI.Contract.Navigation.INavigationService;
            if (interfaceInstance != null)
            {
                var remote = new Zallevia.SuiteUI.Contract.Navigation.INavigationServiceGeneratedRemoteObject(interfaceInstance, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }
    
                return remote;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            Zallevia.SuiteUI.Contract.Navigation.INavigationServiceGeneratedRemoteObject remoteInstance = originalObject as Zallevia.SuiteUI.Contract.Navigation.INavigationServiceGeneratedRemoteObject;
            if (remoteInstance != null)
            {
                var adapter = new Zallevia.SuiteUI.Contract.Navigation.INavigationServiceGeneratedAdapter(remoteInstance, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return adapter;
            }

            return null;
        }
    }
}
#pragma warning restore 1591
