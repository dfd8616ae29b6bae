namespace Zallevia.Connection.Contract.Scan
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.AddIn;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;
    
    /// <summary>
    /// A generated remote object to enable remoting between the main process
    /// and the service add-in. This type should not be used in a plugin project.
    /// </summary>
    public class IDeviceScanServiceGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private IDeviceScanService _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        private readonly Dictionary<DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject, DeviceFoundIDeviceScanServiceEventGeneratedAdapter> _DeviceFoundIDeviceScanServiceDictionary = new Dictionary<DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject, DeviceFoundIDeviceScanServiceEventGeneratedAdapter>();
        private readonly Dictionary<CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedRemoteObject, CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedAdapter> _CyclicDiagnosisStateChangedIDeviceScanServiceDictionary = new Dictionary<CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedRemoteObject, CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedAdapter>();
        private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();
        
        /// <summary>
        /// Constructor of the IDeviceScanServiceGeneratedRemoteObject type.
        /// </summary>
        public IDeviceScanServiceGeneratedRemoteObject(IDeviceScanService baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
    
        /// <summary>
        /// The default parameters for scanning.
        /// </summary>
        public System.Collections.Generic.KeyValuePair<string, string>[] DefaultParameters 
        {
            get
            {
                return _baseObject.DefaultParameters;
            }
        }
        /// <summary>
        /// Scans the network with the given parameter set.
        /// </summary>
        /// <param name="parameters">A parameter set.</param>
        /// <param name="completionSource">A task completion source object for .Net remoting implementation</param>
        /// <param name="cancellationSourceGuid">A sourceGuid for remote cancellation</param>
        /// <param name="alreadyCancelled">flag for direct cancellation</param>
        public void ScanDevicesAsync(System.Collections.Generic.KeyValuePair<string, string>[] parameters, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
        {   
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }
            Task removeTokenSourceTask = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ScanDevicesAsync(parameters, cancellationTokenSource), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                removeTokenSourceTask.ContinueWith((t) =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
    
        /// <summary>
        /// Scans a specified address for a device.
        /// </summary>
        /// <param name="address">The connection string to scan (e.g. an ip address).</param>
        /// <param name="completionSource">A task completion source object for .Net remoting implementation</param>
        /// <param name="cancellationSourceGuid">A sourceGuid for remote cancellation</param>
        /// <param name="alreadyCancelled">flag for direct cancellation</param>
        public void ScanDeviceAsync(Zallevia.Connection.Contract.Device.ConnectionString address, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.IDevice> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
        {   
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }
            Task<Zallevia.Connection.Contract.Device.IDevice> removeTokenSourceTask = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ScanDeviceAsync(address, cancellationTokenSource), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                removeTokenSourceTask.ContinueWith((t) =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
    
        /// <summary>
        /// Enables cyclic diagnosis for all supported devices.
        /// </summary>
        /// <param name="completionSource">A task completion source object for .Net remoting implementation</param>
        public void EnableCyclicDiagnosis(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {   
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.EnableCyclicDiagnosis(), completionSource, _serviceLibrary);
        }
    
        /// <summary>
        /// Disables cyclic diagnosis for all supported devices.
        /// </summary>
        /// <param name="completionSource">A task completion source object for .Net remoting implementation</param>
        public void DisableCyclicDiagnosis(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {   
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DisableCyclicDiagnosis(), completionSource, _serviceLibrary);
        }
    
        /// <summary>
        /// Gets the current state of the cyclic diagnosis.
        /// </summary>
        /// <param name="completionSource">A task completion source object for .Net remoting implementation</param>
        public void GetCurrentCyclicDiagnosisState(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Scan.CyclicDiagnosisState> completionSource)
        {   
            Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetCurrentCyclicDiagnosisState(), completionSource, _serviceLibrary);
        }
    
        /// <summary>
        /// Disposes the referenced service.
        /// </summary>
        public void Dispose_56182074()
        {
            ((IDisposable)_baseObject).Dispose();
        }
    
        /// <summary>
        /// Method to bind the DeviceFound event.
        /// </summary>
        /// <param name="eventGeneratedRemoteObject">The event generated remote object.</param>
        public void RegisterDeviceFoundIDeviceScanServiceEvent(DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            DeviceFoundIDeviceScanServiceEventGeneratedAdapter eventCaller = new DeviceFoundIDeviceScanServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _DeviceFoundIDeviceScanServiceDictionary.Add(eventGeneratedRemoteObject, eventCaller);
            _baseObject.DeviceFound += new EventHandler<DeviceEventArgs>(eventCaller.Handler);
        }
    
        /// <summary>
        /// Method to unbind the DeviceFound event.
        /// </summary>
        /// <param name="eventGeneratedRemoteObject">The event generated remote object.</param>
        public void UnregisterDeviceFoundIDeviceScanServiceEvent(DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            DeviceFoundIDeviceScanServiceEventGeneratedAdapter eventCaller;
            _DeviceFoundIDeviceScanServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out eventCaller);
            if (eventCaller == null)
                return;
            _baseObject.DeviceFound -= new EventHandler<DeviceEventArgs>(eventCaller.Handler);
            _DeviceFoundIDeviceScanServiceDictionary.Remove(eventGeneratedRemoteObject);
        }
    
        /// <summary>
        /// Method to bind the CyclicDiagnosisStateChanged event.
        /// </summary>
        /// <param name="eventGeneratedRemoteObject">The event generated remote object.</param>
        public void RegisterCyclicDiagnosisStateChangedIDeviceScanServiceEvent(CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedAdapter eventCaller = new CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _CyclicDiagnosisStateChangedIDeviceScanServiceDictionary.Add(eventGeneratedRemoteObject, eventCaller);
            _baseObject.CyclicDiagnosisStateChanged += new EventHandler<Zallevia.Connection.Contract.Scan.CyclicDiagnosisStateChangedEventArgs>(eventCaller.Handler);
        }
    
        /// <summary>
        /// Method to unbind the CyclicDiagnosisStateChanged event.
        /// </summary>
        /// <param name="eventGeneratedRemoteObject">The event generated remote object.</param>
        public void UnregisterCyclicDiagnosisStateChangedIDeviceScanServiceEvent(CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedAdapter eventCaller;
            _CyclicDiagnosisStateChangedIDeviceScanServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out eventCaller);
            if (eventCaller == null)
                return;
            _baseObject.CyclicDiagnosisStateChanged -= new EventHandler<Zallevia.Connection.Contract.Scan.CyclicDiagnosisStateChangedEventArgs>(eventCaller.Handler);
            _CyclicDiagnosisStateChangedIDeviceScanServiceDictionary.Remove(eventGeneratedRemoteObject);
        }
    
        /// <summary>
        /// Cancels the async task for a specified guid.
        /// </summary>
        /// <param name="cancellationGuid">The guid which represents the cancellation task.</param>
        public void Cancel(Guid cancellationGuid)
        {
            CancellationTokenSource cancellationTokenSource = null;
            lock (_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource);
            }
            if (cancellationTokenSource != null)
                cancellationTokenSource.Cancel();
        }
    
        /// <summary>
        /// Checks whether the generated pipe element is valid.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
    
        /// <summary>
        /// Handler to tidy up if the client does not properly dispose its objects.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease) GetLifetimeService();
                if (lease == null)
                    return;
                try
                {
                    lease.Unregister(this);
                }
                catch{}
            var cancelMethodInfo = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            if(cancelMethodInfo != null)
                cancelMethodInfo.Invoke(lease, null);
        }
    }

}
