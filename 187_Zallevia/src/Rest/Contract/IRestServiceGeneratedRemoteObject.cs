/*
 * Remote-side wrapper that exposes a local IRestService across the contract boundary. RequestAsync
 * passes the base call, deferred in a lambda, together with the caller's completion source to
 * CrossBoundaryTaskExecuterGeneratedTypes, which runs it and reports its outcome through that
 * source. When the contract is finally revoked, OnFinalRevoke unregisters this object from its
 * remoting lease and then cancels the lease.
 */
using System.AddIn.Pipeline;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using Zallevia.Rest.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Rest.Contract
{
    public class IRestServiceGeneratedRemoteObject : ContractBase,
                                                          IGeneratedTypesBase
    {
        IRestService _baseObject;
        ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IRestServiceGeneratedRemoteObject(IRestService baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void RequestAsync(RequestData requestData, RemoteCompletionSource<ResponseData> completionSource)
        {
            // The lambda defers the base call so the executer decides when and how it runs.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(()=>_baseObject.RequestAsync(requestData), completionSource, _serviceLibrary);
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject!=null;
        }


        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            // GetLifetimeService returns null when the object has no lease, and then there is
            // nothing to end.
            ILease lease = (ILease) GetLifetimeService();
            if (lease == null)
                return;

            try
            {
                // Unregister failures are ignored so that the lease is still cancelled afterwards.
                lease.Unregister(this);
            }
            catch
            {}

            // Finds a non-public instance method named "Cancel" on the lease's runtime type by
            // reflection and calls it with no arguments; if none exists, nothing happens.
            var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
        }

    }
}
