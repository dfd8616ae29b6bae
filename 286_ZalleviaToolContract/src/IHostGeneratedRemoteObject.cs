/*
 * Exposes an IHost implementation to IHostGeneratedAdapter on the other side of the pipeline. Each
 * asynchronous method takes the caller's completion source and passes it to
 * CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask along with a lambda that starts the matching
 * base call, so this object awaits nothing itself. InstanceGuid reads straight through, and
 * OnFinalRevoke ends the remoting lease once the contract is finally revoked.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Tool.Contract
{
    public class IHostGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IHost _baseObject;

        private ServiceTypeLibrary _serviceLibrary;

        private readonly IDispatcherService _uiDispatcher;

        public IHostGeneratedRemoteObject(IHost baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // DispatcherService is read eagerly, so a null serviceLibrary throws here.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void CreateLoggerAsync(RemoteCompletionSource<ILogger> completionSource)
        {
            // The base call is passed as a lambda rather than made here, so ExecuteTask decides
            // when it runs.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.CreateLoggerAsync(), completionSource, _serviceLibrary);
        }

        public void GetServicesAsync<TService>(RemoteCompletionSource<IEnumerable<IServiceToken<TService>>> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetServicesAsync<TService>(), completionSource, _serviceLibrary);
        }

        public void GetServicesAsync<TService>(Guid sourceInstanceGuid, RemoteCompletionSource<IEnumerable<IServiceToken<TService>>> completionSource)
        {
            // The lambda captures sourceInstanceGuid, so the argument reaches the base call
            // unchanged whenever ExecuteTask runs it.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetServicesAsync<TService>(sourceInstanceGuid), completionSource, _serviceLibrary);
        }

        public void GetListOfToolInstancesAsync(RemoteCompletionSource<IEnumerable<Guid>> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetListOfToolInstancesAsync(), completionSource, _serviceLibrary);
        }

        public void GetListOfToolInstancesAsync(Guid toolGuid, RemoteCompletionSource<IEnumerable<Guid>> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetListOfToolInstancesAsync(toolGuid), completionSource, _serviceLibrary);
        }

        public Guid InstanceGuid
        {
            get { return _baseObject.InstanceGuid; }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // With no lease there is nothing to unregister or cancel.
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lease == null)
            {
                return;
            }

            try
            {
                // Any exception from Unregister is swallowed so that the reflective cancel below
                // still runs.
                lease.Unregister(this);
            }
            catch
            {
            }

            // Invokes a non-public instance method named Cancel on the lease's runtime type, found
            // by reflection. If no such method exists, nothing is called.
            lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault((info) => info.Name == "Cancel")?.Invoke(lease, null);
        }
    }
}
