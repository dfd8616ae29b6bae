namespace Zallevia.CoDeSys.Contract.Scan
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.AddIn.Pipeline;
    using System.Reflection;
    using System.Runtime.Remoting.Lifetime;
    using System.Threading;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;

    /// <summary>
    /// Generated remote object for the AddIn-side <seealso cref="Zallevia.CoDeSys.Contract.Scan.IScanManager2"/> contract.
    /// </summary>
    public class IScanManager2GeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Wrapped base object of the AddIn.
        /// </summary>
        private Zallevia.CoDeSys.Contract.Scan.IScanManager2 _baseObject;

        /// <summary>
        /// Service library for helper method access.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// Wrapped dispatcher service of the service library.
        /// </summary>
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        /// <summary>
        /// Dictionary contains a <see cref="CancellationTokenSource"/> object for every method
        /// which has a cancellationToken as parameter and can be cancelled by the host.
        /// It is a saved reference which can then be requested by a Cancel method call via RemoteObject
        /// call from host side.
        /// </summary>
        private readonly Dictionary<System.Guid, CancellationTokenSource> _cancellationTokenSourceDictionary= new Dictionary<Guid, CancellationTokenSource>();

        /// <summary>
        /// Initializes a new instance of the <see cref="IScanManager2GeneratedRemoteObject"/> class.
        /// </summary>
        /// <param name="baseObject">A wrapped default AddIn side pipeline element. The base object is the communication relevant part.</param>
        /// <param name="serviceLibrary">A corresponding service type library, which gets passed across AddIn-boundaries. It contains AddIn side code, which is part of the application and not of the plugin.</param>
        public IScanManager2GeneratedRemoteObject(Zallevia.CoDeSys.Contract.Scan.IScanManager2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        /// <summary>
        /// Generated remote method   <seealso cref="Zallevia.CoDeSys.Contract.Scan.IScanManager2.ScanAsync" />.
        /// </summary>
        public void ScanAsync(System.String plcIpAddress, System.Int32 rootDeviceType, System.UInt32 moduleInstance, RemoteCompletionSource<Zallevia.CoDeSys.Contract.Scan.IScanResult> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            if (alreadyCancelled)
                cancellationTokenSource.Cancel();
            else
                lock (_cancellationTokenSourceDictionary)
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<Zallevia.CoDeSys.Contract.Scan.IScanResult>(() => _baseObject.ScanAsync(plcIpAddress, rootDeviceType, moduleInstance, cancellationTokenSource), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
                task.ContinueWith((t) => {
                    lock (_cancellationTokenSourceDictionary)
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                });
        }

        /// <summary>
        /// Generated remote method   <seealso cref="Zallevia.CoDeSys.Contract.Scan.IScanManager2.ScanAsync" />.
        /// </summary>
        public void ScanAsync(System.String plcIpAddress, Zallevia.CoDeSys.Contract.Scan.ScanRoot[] rootDevices, RemoteCompletionSource<IEnumerable<Zallevia.CoDeSys.Contract.Scan.IScanResult>> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            if (alreadyCancelled)
                cancellationTokenSource.Cancel();
            else
                lock (_cancellationTokenSourceDictionary)
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<Zallevia.CoDeSys.Contract.Scan.IScanResult>(() => _baseObject.ScanAsync(plcIpAddress, rootDevices, cancellationTokenSource), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
                task.ContinueWith((t) => {
                    lock (_cancellationTokenSourceDictionary)
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                });
        }

        /// <summary>
        /// Cancellation method to be called from host side. The method calls cancel on the desired 
        /// <see cref="CancellationTokenSource"/> object which has the cancellation Guid given. These object has
        /// a saved reference in the <see cref="_cancellationTokenSourceDictionary"/> dictionary.
        /// </summary>
        /// <param name="cancellationGuid">The Guid identifying the cancellation source.</param>
        public void Cancel(Guid cancellationGuid)
        {
            CancellationTokenSource cancellationTokenSource = null;
            lock (_cancellationTokenSourceDictionary)
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource);
            if (cancellationTokenSource != null)
                cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Implements interface method <seealso cref="Zallevia.Plugin.Contract.Services.IGeneratedTypesBase.IsGeneratedPipeElementValid"/> to indicate whether the generated remote object provides a valid pipeline.
        /// </summary>
        /// <returns>True, if the pipeline is valid, otherwise False.</returns> 
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Implements abstract <seealso cref="System.AddIn.Pipeline.ContractBase"/> method.
        /// Instead of only freeing the proxy's resources, the OnFinalRevoke() method
        /// unregisters all services (and sponsors) at the proxy's <seealso cref="ILease"/> instance.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            // Get ILease instance of Marshal Lifetime <see cref="System.Runtime.Remoting.Lifetime.ILease"/>.
            var lifetimeService = GetLifetimeService() as ILease;

            if (lifetimeService == null)
                return;

            // - unregister sponsor
            try
            {
                lifetimeService.Unregister(this);
            }
            catch
            {
                // might happen that the lease has already expired - doesn't matter.
            }

            // Kill sponsor informations on proxy side.
            // Due to the fact that a proxy only handles one service (unlike the host side), 
            // it can be cleaned up directly without crashing other remote objects.

            // Attention: This calls a non public method (call of private
            // method "Cancel" of ILease instance with reflection). 
            // Workaround, needed for Kill sponsor hack. 
            var leaseMethodInfo = lifetimeService.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).
                FirstOrDefault(info => info.Name == "Cancel");
            if (leaseMethodInfo != null)
                leaseMethodInfo.Invoke(lifetimeService, null);
        }
    }
}
