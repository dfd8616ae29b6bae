namespace Zallevia.Connection.Contract.Scan
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.AddIn;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;
    
    /// <summary>
    /// A generated adapter to enable remoting between the service interface
    /// of the called service, and the pipeline framework.
    /// </summary>
    public class IDeviceScanServiceGeneratedAdapter : Zallevia.Connection.Contract.Scan.IDeviceScanService, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IDeviceScanServiceGeneratedRemoteObject _remoteObject;
        private Dictionary<EventHandler<DeviceEventArgs>, DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject> _DeviceFoundIDeviceScanServiceDictionary = new Dictionary<EventHandler<DeviceEventArgs>, DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject>();
        private Dictionary<EventHandler<Zallevia.Connection.Contract.Scan.CyclicDiagnosisStateChangedEventArgs>, CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedRemoteObject> _CyclicDiagnosisStateChangedIDeviceScanServiceDictionary = new Dictionary<EventHandler<Zallevia.Connection.Contract.Scan.CyclicDiagnosisStateChangedEventArgs>, CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedRemoteObject>();
    
        /// <summary>
        /// An adapter between a generated type and its corresponding generated structural
        /// type which allows interprocess remoting. This type should not be used directly
        /// in a plugin project.
        /// </summary>
        public IDeviceScanServiceGeneratedAdapter(IDeviceScanServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
    
        /// <summary>
        /// Fires when a device was found.
        /// </summary>
        public event System.EventHandler<DeviceEventArgs> DeviceFound
        {
            add
            {
                if (value == null || _DeviceFoundIDeviceScanServiceDictionary.ContainsKey(value))
                    return;
                DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject eventGeneratedRemoteObject = new DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _DeviceFoundIDeviceScanServiceDictionary.Add(value, eventGeneratedRemoteObject);
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterDeviceFoundIDeviceScanServiceEvent(eventGeneratedRemoteObject));
            }
            remove
            {
                DeviceFoundIDeviceScanServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
                _DeviceFoundIDeviceScanServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                    return;
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterDeviceFoundIDeviceScanServiceEvent(eventGeneratedRemoteObject));
                _DeviceFoundIDeviceScanServiceDictionary.Remove(value);
                if (eventGeneratedRemoteObject is IDisposable)
                    ((IDisposable)eventGeneratedRemoteObject).Dispose();
            }
        }

        /// <summary>
        /// Fires when the cyclic diagnosis state has changed.
        /// </summary>
        public event System.EventHandler<Zallevia.Connection.Contract.Scan.CyclicDiagnosisStateChangedEventArgs> CyclicDiagnosisStateChanged
        {
            add
            {
                if (_CyclicDiagnosisStateChangedIDeviceScanServiceDictionary.ContainsKey(value))
                    return;
                CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedRemoteObject eventGeneratedRemoteObject = new CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _CyclicDiagnosisStateChangedIDeviceScanServiceDictionary.Add(value, eventGeneratedRemoteObject);
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterCyclicDiagnosisStateChangedIDeviceScanServiceEvent(eventGeneratedRemoteObject));
            }
            remove
            {
                CyclicDiagnosisStateChangedIDeviceScanServiceEventGeneratedRemoteObject eventGeneratedRemoteObject;
                _CyclicDiagnosisStateChangedIDeviceScanServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                    return;
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterCyclicDiagnosisStateChangedIDeviceScanServiceEvent(eventGeneratedRemoteObject));
                _CyclicDiagnosisStateChangedIDeviceScanServiceDictionary.Remove(value);
                if (eventGeneratedRemoteObject is IDisposable)
                    ((IDisposable)eventGeneratedRemoteObject).Dispose();
            }
        }

        /// <summary>
        /// The default parameters for scanning.
        /// </summary>
        public System.Collections.Generic.KeyValuePair<string, string>[] DefaultParameters 
        {
            get
            {
                return _remoteObject.DefaultParameters;
            }
        }

        /// <summary>
        /// Scans the network with the given parameter set.
        /// </summary>
        /// <param name="parameters">A parameter set.</param>
        /// <param name="cancellationTokenSource">A cancellation token source to cancel the scan.</param>
        /// <returns>A task to track the progress of the scanning.</returns>
        public System.Threading.Tasks.Task ScanDevicesAsync(System.Collections.Generic.KeyValuePair<string, string>[] parameters, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            try 
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool alreadyCancelled = cancellationTokenSource.IsCancellationRequested;
            
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> result = null;
                result = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.ScanDevicesAsync(parameters, result,  cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled)
                {
                    var registration = cancellationTokenSource.Token.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    result.Task.ContinueWith(t => registration.Dispose());
                }
            
                return result.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }
    
        /// <summary>
        /// Scans a specified address for a device.
        /// </summary>
        /// <param name="address">The connection string to scan (e.g. an ip address).</param>
        /// <param name="cancellationTokenSource">A cancellation token source.</param>
        /// <returns>A task to track the progress of the scanning.</returns>
        public System.Threading.Tasks.Task<Zallevia.Connection.Contract.Device.IDevice> ScanDeviceAsync(Zallevia.Connection.Contract.Device.ConnectionString address, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            try 
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool alreadyCancelled = cancellationTokenSource.IsCancellationRequested;
            
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.IDevice> result = null;
                result = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.Connection.Contract.Device.IDevice>(_serviceLibrary);
                _remoteObject.ScanDeviceAsync(address, result,  cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled)
                {
                    var registration = cancellationTokenSource.Token.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    result.Task.ContinueWith(t => registration.Dispose());
                }
            
                return result.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<Zallevia.Connection.Contract.Device.IDevice>(ex);
            }
        }
    
        /// <summary>
        /// Enables cyclic diagnosis for all supported devices.
        /// </summary>
        /// <returns>A task indicating success of enabling.</returns>
        public System.Threading.Tasks.Task<bool> EnableCyclicDiagnosis()
        {
            try 
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> result = null;
                result = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.EnableCyclicDiagnosis(result);
                return result.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<bool>(ex);
            }
        }
    
        /// <summary>
        /// Disables cyclic diagnosis for all supported devices.
        /// </summary>
        /// <returns>A task indicating success of disabling the cyclic diagnosis.</returns>
        public System.Threading.Tasks.Task<bool> DisableCyclicDiagnosis()
        {
            try 
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> result = null;
                result = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.DisableCyclicDiagnosis(result);
                return result.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<bool>(ex);
            }
        }
    
        /// <summary>
        /// Gets the current state of the cyclic diagnosis.
        /// </summary>
        /// <returns>The current cyclic diagnosis state.</returns>
        public System.Threading.Tasks.Task<Zallevia.Connection.Contract.Scan.CyclicDiagnosisState> GetCurrentCyclicDiagnosisState()
        {
            try 
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Scan.CyclicDiagnosisState> result = null;
                result = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.Connection.Contract.Scan.CyclicDiagnosisState>(_serviceLibrary);
                _remoteObject.GetCurrentCyclicDiagnosisState(result);
                return result.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<Zallevia.Connection.Contract.Scan.CyclicDiagnosisState>(ex);
            }
        }
    
        /// <summary>
        /// Disposes the referenced service.
        /// </summary>
        public void Dispose()
        {
            _remoteObject.Dispose_56182074();
        }
    
        /// <summary>
        /// Checks whether the generated pipe element is valid.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
    
        /// <summary>
        /// Destroys and disposes the referenced contract.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception) {}
            _remoteObject = null;
        }
    
        /// <summary>
        /// Destructor of the class.
        /// </summary>
        ~IDeviceScanServiceGeneratedAdapter()
        {
            Destroy();
        }
    }

}
