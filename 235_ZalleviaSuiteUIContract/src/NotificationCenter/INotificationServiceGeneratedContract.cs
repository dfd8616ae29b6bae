/*
 * Carries INotificationService across an add-in boundary in the same shape as the other service
 * bridges. INotificationServiceObjectCreator0 makes an INotificationServiceGeneratedRemoteObject
 * around the real service and an INotificationServiceGeneratedAdapter around that. PublishAsync
 * sends the notification together with a new completion source. The remote object runs the real
 * PublishAsync through CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask, and the caller's Task
 * is the completion source's Task. The adapter's ContractHandle holds the remote object until
 * Destroy or finalization.
 */
#pragma warning disable 1591

using System.Linq;

namespace Zallevia.SuiteUI.Contract.NotificationCenter
{
    /// <summary>
    /// Implements INotificationService and IDisposable by forwarding, and works only until Destroy
    /// sets the remote object to null.
    /// </summary>
    public class INotificationServiceGeneratedAdapter : Zallevia.SuiteUI.Contract.NotificationCenter.INotificationService, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.SuiteUI.Contract.NotificationCenter.INotificationServiceGeneratedRemoteObject _remoteObject;



        public INotificationServiceGeneratedAdapter(Zallevia.SuiteUI.Contract.NotificationCenter.INotificationServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }



        /// <summary>
        /// Exceptions other than NullReferenceException, whether from the source constructor or
        /// from the remote call, are not caught. They surface synchronously rather than through the
        /// returned Task.
        /// </summary>
        public System.Threading.Tasks.Task PublishAsync(Zallevia.SuiteUI.Contract.NotificationCenter.Notification notification)
        {
	        try
	        {
	            Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> remoteCompletionSource = null;
	            remoteCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
            
	            // Once the adapter is destroyed this throws NullReferenceException, and the method
	            // then returns a Task faulted with the error.
	            _remoteObject.PublishAsync(notification, remoteCompletionSource);
             
	            // The caller observes completion only through this source; the remote object was
	            // given this same instance.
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
        /// Forwards to Dispose_56182074, which disposes the real service; the handle stays held
        /// until Destroy.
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
        /// Any exception from disposing the handle is discarded, including a NullReferenceException
        /// when it is null, so a second call, such as the one from the finalizer, does not throw.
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
    
        /// <summary>
        /// Runs Destroy if the adapter is collected without it.
        /// </summary>
        ~INotificationServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    /// <summary>
    /// Server side around the real INotificationService. The constructor dereferences
    /// serviceLibrary, so it must not be null.
    /// </summary>
    public class INotificationServiceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.SuiteUI.Contract.NotificationCenter.INotificationService _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;



        public INotificationServiceGeneratedRemoteObject(Zallevia.SuiteUI.Contract.NotificationCenter.INotificationService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;

        }



        /// <summary>
        /// The real PublishAsync is called inside the lambda, so it starts only when ExecuteTask
        /// invokes that lambda.
        /// </summary>
        public void PublishAsync(Zallevia.SuiteUI.Contract.NotificationCenter.Notification notification, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
	        Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.PublishAsync(notification), completionSource, _serviceLibrary);
        }

        /// <summary>
        /// Called by the adapter's Dispose, this disposes the real service, not this object.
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
        /// After the base revoke, this object removes itself as a sponsor of its own lease. It then
        /// uses reflection to call the first non-public instance method named Cancel on the lease,
        /// if one exists. When GetLifetimeService gives no ILease, both steps are skipped.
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
    /// CreateGeneratedRemoteObject expects an INotificationService and CreateGeneratedAdapter
    /// expects an INotificationServiceGeneratedRemoteObject; anything else, or null, yields null.
    /// </summary>
    public static class INotificationServiceObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            Zallevia.SuiteUI.Contract.NotificationCenter.INotificationService interfaceInstance = originalObject as Zallevia.SuiteUI.Contract.NotificationCenter.INotificationService;
            if (interfaceInstance != null)
            {
                var remote = new Zallevia.SuiteUI.Contract.NotificationCenter.INotificationServiceGeneratedRemoteObject(interfaceInstance, serviceTypeLibrary);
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

            Zallevia.SuiteUI.Contract.NotificationCenter.INotificationServiceGeneratedRemoteObject remoteInstance = originalObject as Zallevia.SuiteUI.Contract.NotificationCenter.INotificationServiceGeneratedRemoteObject;
            if (remoteInstance != null)
            {
                var adapter = new Zallevia.SuiteUI.Contract.NotificationCenter.INotificationServiceGeneratedAdapter(remoteInstance, serviceTypeLibrary);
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
