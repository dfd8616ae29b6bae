/*
 * Presents a remote import service on the caller's side as an ordinary IImportService, forwarding
 * ImportAsync to the IImportServiceGeneratedRemoteObject it holds. The result comes back through a
 * completion source passed with the call. Cancellation travels as a per-call Guid that a
 * registration on the caller's token sends to the remote Cancel. Destroy, which the finalizer also
 * runs, releases the lifetime handle and clears the remote reference.
 */
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Pipeline;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    public class IImportServiceGeneratedAdapter : IImportService, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IImportServiceGeneratedRemoteObject _remoteObject;
        public IImportServiceGeneratedAdapter(IImportServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object leaves the handle null and makes IsGeneratedPipeElementValid
            // report false.
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }

        /// <summary>
        /// An already cancelled caller source is reported through the flag and gets no
        /// registration. Otherwise the registration is disposed once the task ends in any state.
        /// </summary>
        public System.Threading.Tasks.Task<Zallevia.Connection.Contract.Device.IDevice> ImportAsync(Zallevia.Connection.Contract.Device.ConnectionString connectionString, CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                var cancellationTokenGuid = Guid.NewGuid();
                var isCancellationAlreadyRequested = cancellationTokenSource.IsCancellationRequested;
                RemoteCompletionSource<Zallevia.Connection.Contract.Device.IDevice> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<Zallevia.Connection.Contract.Device.IDevice>(_serviceLibrary);
                _remoteObject.ImportAsync(connectionString, completionSource, cancellationTokenGuid, isCancellationAlreadyRequested);
                if (!isCancellationAlreadyRequested)
                {
                    var registration = cancellationTokenSource.Token.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }

                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var failedSource = new TaskCompletionSource<Zallevia.Connection.Contract.Device.IDevice>();
                failedSource.SetException(ex);
                return failedSource.Task;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Exceptions from disposing the handle, including a null handle, are swallowed; the remote
        /// reference is cleared regardless.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            { }
            _remoteObject = null;
        }

        ~IImportServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
}
