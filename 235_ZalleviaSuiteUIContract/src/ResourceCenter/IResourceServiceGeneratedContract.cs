/*
 * Carries IResourceService across an add-in boundary with a single synchronous call. GetString on
 * IResourceServiceGeneratedAdapter calls GetString_390968654 on
 * IResourceServiceGeneratedRemoteObject, which returns the real service's GetString result, so the
 * caller waits until the string comes back. IResourceServiceObjectCreator0 builds the remote
 * object from a real service and the adapter from a remote object. The adapter's ContractHandle
 * keeps the remote object alive until Destroy.
 */
#pragma warning disable 1591

using System.Linq;

namespace Zallevia.SuiteUI.Contract.ResourceCenter
{
    /// <summary>
    /// Implements IResourceService by forwarding. It does not implement IDisposable, so its only
    /// cleanup is Destroy, called explicitly or by the finalizer.
    /// </summary>
    public class IResourceServiceGeneratedAdapter : Zallevia.SuiteUI.Contract.ResourceCenter.IResourceService, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.SuiteUI.Contract.ResourceCenter.IResourceServiceGeneratedRemoteObject _remoteObject;



        public IResourceServiceGeneratedAdapter(Zallevia.SuiteUI.Contract.ResourceCenter.IResourceServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }



        /// <summary>
        /// resourceKey, including null, is passed through unchanged. After Destroy this throws
        /// NullReferenceException because the remote object is null.
        /// </summary>
        public string GetString(string resourceKey)
        {
            return _remoteObject.GetString_390968654(resourceKey);
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Exceptions from disposing the handle are discarded, so a null handle or a repeated call
        /// does not throw.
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
        /// The finalizer calls Destroy, so the handle is released even if no caller does so.
        /// </summary>
        ~IResourceServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
    
    /// <summary>
    /// Server side around the real IResourceService. serviceLibrary must not be null, because the
    /// constructor reads DispatcherService from it.
    /// </summary>
    public class IResourceServiceGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.SuiteUI.Contract.ResourceCenter.IResourceService _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;



        public IResourceServiceGeneratedRemoteObject(Zallevia.SuiteUI.Contract.ResourceCenter.IResourceService baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;

        }



        /// <summary>
        /// Returns whatever the real GetString returns, including null; no lookup or fallback
        /// happens here.
        /// </summary>
        public string GetString_390968654(string resourceKey)
        {
            return _baseObject.GetString(resourceKey);
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// After the base revoke, this object stops sponsoring its own lease. It then invokes, with
        /// no arguments, the first non-public Cancel method that reflection finds on the lease.
        /// Both steps are skipped when there is no ILease.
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
    /// the new wrapper, typed as object.
    /// </summary>
    public static class IResourceServiceObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            Zallevia.SuiteUI.Contract.ResourceCenter.IResourceService interfaceInstance = originalObject as Zallevia.SuiteUI.Contract.ResourceCenter.IResourceService;
            if (interfaceInstance != null)
            {
                var remote = new Zallevia.SuiteUI.Contract.ResourceCenter.IResourceServiceGeneratedRemoteObject(interfaceInstance, serviceTypeLibrary);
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

            Zallevia.SuiteUI.Contract.ResourceCenter.IResourceServiceGeneratedRemoteObject remoteInstance = originalObject as Zallevia.SuiteUI.Contract.ResourceCenter.IResourceServiceGeneratedRemoteObject;
            if (remoteInstance != null)
            {
                var adapter = new Zallevia.SuiteUI.Contract.ResourceCenter.IResourceServiceGeneratedAdapter(remoteInstance, serviceTypeLibrary);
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
