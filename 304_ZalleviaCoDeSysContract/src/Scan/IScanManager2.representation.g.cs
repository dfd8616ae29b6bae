namespace Zallevia.CoDeSys.Contract.Scan
{
    using System;
    using System.Collections.Generic;
    using System.AddIn.Pipeline;
    using System.Threading.Tasks;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;

    /// <summary>
    /// Generated adapter for the host-side <seealso cref="Zallevia.CoDeSys.Contract.Scan.IScanManager2"/> contract.
    /// </summary>
    public class IScanManager2GeneratedAdapter : Zallevia.CoDeSys.Contract.Scan.IScanManager2, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// ContractHandle for AddIn lifetime management.
        /// </summary>
        private ContractHandle _handle;

        /// <summary>
        /// Service library for helper method access.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// Wrapped partner of the remote pipeline.
        /// </summary>
        private IScanManager2GeneratedRemoteObject _remoteObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="IScanManager2GeneratedAdapter"/> class.
        /// </summary>
        /// <param name="remoteObject">A generated AddIn side remote object which communicates with the <seealso cref="IScanManager2GeneratedAdapter"/>.</param>
        /// <param name="serviceLibrary">A corresponding <seealso cref="ServiceTypeLibrary"/> which is used as service resource.</param>
        public IScanManager2GeneratedAdapter(IScanManager2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }

        /// <summary>
        /// Generated adapter method for interface method <seealso cref="Zallevia.CoDeSys.Contract.Scan.IScanManager2.ScanAsync"/>.
        /// </summary>
        public Task<Zallevia.CoDeSys.Contract.Scan.IScanResult> ScanAsync(System.String plcIpAddress, System.Int32 rootDeviceType, System.UInt32 moduleInstance, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var alreadyCancelled = cancellationTokenSource.IsCancellationRequested;
                RemoteCompletionSource<Zallevia.CoDeSys.Contract.Scan.IScanResult> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<Zallevia.CoDeSys.Contract.Scan.IScanResult>(_serviceLibrary);
                _remoteObject.ScanAsync(plcIpAddress, rootDeviceType, moduleInstance, completionSource, cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled)
                {
                    var registration = cancellationTokenSource.Token.Register(() => { IScanManager2GeneratedRemoteObject remote = _remoteObject; if (remote != null) remote.Cancel(cancellationTokenGuid); });
                    completionSource.Task.ContinueWith((t) => registration.Dispose());
                }
                return completionSource.Task;
            }
            catch (NullReferenceException e)
            {
                var failed = new TaskCompletionSource<Zallevia.CoDeSys.Contract.Scan.IScanResult>();
                failed.SetException(e);
                return failed.Task;
            }
        }

        /// <summary>
        /// Generated adapter method for interface method <seealso cref="Zallevia.CoDeSys.Contract.Scan.IScanManager2.ScanAsync"/>.
        /// </summary>
        public Task<IEnumerable<Zallevia.CoDeSys.Contract.Scan.IScanResult>> ScanAsync(System.String plcIpAddress, Zallevia.CoDeSys.Contract.Scan.ScanRoot[] rootDevices, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                var cancellationTokenGuid = System.Guid.NewGuid();
                var alreadyCancelled = cancellationTokenSource.IsCancellationRequested;
                RemoteCompletionSource<IEnumerable<Zallevia.CoDeSys.Contract.Scan.IScanResult>> completionSource = null;
                completionSource = new GeneratedListTypesCompletionSource<IEnumerable<Zallevia.CoDeSys.Contract.Scan.IScanResult>>(_serviceLibrary);
                _remoteObject.ScanAsync(plcIpAddress, rootDevices, completionSource, cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled)
                {
                    var registration = cancellationTokenSource.Token.Register(() => { IScanManager2GeneratedRemoteObject remote = _remoteObject; if (remote != null) remote.Cancel(cancellationTokenGuid); });
                    completionSource.Task.ContinueWith((t) => registration.Dispose());
                }
                return completionSource.Task;
            }
            catch (NullReferenceException e)
            {
                var failed = new TaskCompletionSource<IEnumerable<Zallevia.CoDeSys.Contract.Scan.IScanResult>>();
                failed.SetException(e);
                return failed.Task;
            }
        }

        /// <summary>
        /// Implements interface method <seealso cref="Zallevia.Plugin.Contract.Services.IGeneratedTypesBase.IsGeneratedPipeElementValid"/> to indicate whether the generated adapter object provides a valid pipeline.
        /// </summary>
        /// <returns>True, if the pipeline is valid, otherwise False.</returns>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Implements interface method <seealso cref="Zallevia.Plugin.Contract.Services.IGeneratedTypesBase.Destroy"/> to free all resources.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception ex)
            {
                // nothing to do
            }
            _remoteObject = null;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="IScanManager2GeneratedAdapter"/> class.
        /// </summary>
        ~IScanManager2GeneratedAdapter()
        {
            Destroy();
        }
    }
}
