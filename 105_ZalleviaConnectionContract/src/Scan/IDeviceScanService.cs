using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Connection.Contract.Scan
{
    /// <summary>
    /// Scans for devices.
    /// </summary>
    [Service("DeviceScanV1")]
    public interface IDeviceScanService : IDisposable
    {
        /// <summary>
        /// Occurs when a device was found.
        /// </summary>
        event EventHandler<DeviceEventArgs> DeviceFound;

        /// <summary>
        /// Occurs when the cyclic diagnosis state changed.
        /// </summary>
        event EventHandler<CyclicDiagnosisStateChangedEventArgs> CyclicDiagnosisStateChanged;

        /// <summary>
        /// Gets the default scan parameters.
        /// </summary>
        KeyValuePair<string, string>[] DefaultParameters { get; }

        /// <summary>
        /// Scans for devices.
        /// </summary>
        /// <param name="parameters">Scan parameters</param>
        /// <param name="cancellationTokenSource">Cancellation token source</param>
        /// <returns>Task</returns>
        Task ScanDevicesAsync(KeyValuePair<string, string>[] parameters, CancellationTokenSource cancellationTokenSource);

        /// <summary>
        /// Scans a device at the given address.
        /// </summary>
        /// <param name="address">Address</param>
        /// <param name="cancellationTokenSource">Cancellation token source</param>
        /// <returns>Device</returns>
        Task<IDevice> ScanDeviceAsync(ConnectionString address, CancellationTokenSource cancellationTokenSource);

        /// <summary>
        /// Enables cyclic diagnosis.
        /// </summary>
        /// <returns>True if enabled</returns>
        Task<bool> EnableCyclicDiagnosis();

        /// <summary>
        /// Disables cyclic diagnosis.
        /// </summary>
        /// <returns>True if disabled</returns>
        Task<bool> DisableCyclicDiagnosis();

        /// <summary>
        /// Gets the current cyclic diagnosis state.
        /// </summary>
        /// <returns>State</returns>
        Task<CyclicDiagnosisState> GetCurrentCyclicDiagnosisState();
    }
}
