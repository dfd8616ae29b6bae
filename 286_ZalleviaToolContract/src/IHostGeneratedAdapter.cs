/*
 * Gives the tool side an IHost that forwards each call to an IHostGeneratedRemoteObject. Each
 * asynchronous method creates a completion source bound to the service library, hands it to the
 * remote object and returns that source's Task, so the result arrives when the remote side
 * completes the source. After Destroy has cleared the remote reference, those calls throw
 * NullReferenceException. CreateLoggerAsync and both GetListOfToolInstancesAsync overloads turn
 * that into a faulted task, while both GetServicesAsync overloads return null instead. Destroy
 * also runs from the finalizer.
 */
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.Tool.Contract
{
    public class IHostGeneratedAdapter : IHost, IGeneratedTypesBase
    {
        private ContractHandle _handle;

        private ServiceTypeLibrary _serviceLibrary;

        private IHostGeneratedRemoteObject _remoteObject;

        public IHostGeneratedAdapter(IHostGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject == null) ? null : new ContractHandle(remoteObject));
        }

        /// <summary>
        /// Returns a faulted task if the remote object is already gone, since a null
        /// _remoteObject raises NullReferenceException here.
        /// </summary>
        public Task<ILogger> CreateLoggerAsync()
        {
            try
            {
                RemoteCompletionSource<ILogger> remoteCompletionSource = null;
                // This is the single-object completion source; the methods returning enumerables
                // use GeneratedListTypesCompletionSource instead.
                remoteCompletionSource = new GeneratedTypesCompletionSource<ILogger>(_serviceLibrary);
                _remoteObject.CreateLoggerAsync(remoteCompletionSource);
                return remoteCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<ILogger>(ex);
            }
        }

        public Task<IEnumerable<IServiceToken<TService>>> GetServicesAsync<TService>()
        {
            try
            {
                RemoteCompletionSource<IEnumerable<IServiceToken<TService>>> remoteCompletionSource = null;
                // The list variant of the completion source is used for the enumerable result.
                remoteCompletionSource = new GeneratedListTypesCompletionSource<IEnumerable<IServiceToken<TService>>>(_serviceLibrary);
                _remoteObject.GetServicesAsync<TService>(remoteCompletionSource);
                return remoteCompletionSource.Task;
            }
            catch (NullReferenceException)
            {
                // When the remote object is gone, callers get a null Task here rather than a
                // faulted one and must check for it.
                return null;
            }
        }

        public Task<IEnumerable<IServiceToken<TService>>> GetServicesAsync<TService>(Guid sourceInstanceGuid)
        {
            try
            {
                RemoteCompletionSource<IEnumerable<IServiceToken<TService>>> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedListTypesCompletionSource<IEnumerable<IServiceToken<TService>>>(_serviceLibrary);
                _remoteObject.GetServicesAsync<TService>(sourceInstanceGuid, remoteCompletionSource);
                return remoteCompletionSource.Task;
            }
            catch (NullReferenceException)
            {
                // Gives the same null result as the parameterless overload once the remote
                // reference has been cleared.
                return null;
            }
        }

        public Task<IEnumerable<Guid>> GetListOfToolInstancesAsync()
        {
            try
            {
                RemoteCompletionSource<IEnumerable<Guid>> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedListTypesCompletionSource<IEnumerable<Guid>>(_serviceLibrary);
                _remoteObject.GetListOfToolInstancesAsync(remoteCompletionSource);
                return remoteCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<IEnumerable<Guid>>(ex);
            }
        }

        public Task<IEnumerable<Guid>> GetListOfToolInstancesAsync(Guid toolGuid)
        {
            try
            {
                RemoteCompletionSource<IEnumerable<Guid>> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedListTypesCompletionSource<IEnumerable<Guid>>(_serviceLibrary);
                // The tool GUID and the completion source both travel to the remote side, which is
                // expected to complete the source with the matching instance GUIDs.
                _remoteObject.GetListOfToolInstancesAsync(toolGuid, remoteCompletionSource);
                return remoteCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<IEnumerable<Guid>>(ex);
            }
        }

        public Guid InstanceGuid
        {
            // This has no guard, so after Destroy it throws NullReferenceException instead of
            // returning a GUID.
            get { return _remoteObject.InstanceGuid; }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                // This throws when no handle was created for a null remote object; the exception
                // is swallowed, and Destroy can run again from the finalizer.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }

            _remoteObject = null;
        }

        ~IHostGeneratedAdapter()
        {
            Destroy();
        }
    }
}
