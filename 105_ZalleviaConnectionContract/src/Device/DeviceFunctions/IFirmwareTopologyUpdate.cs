using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Topology firmware update service.
    /// </summary>
    public interface IFirmwareTopologyUpdate : IDeviceFunction
    {
        /// <summary>
        /// Gets the root device type.
        /// </summary>
        IDeviceType RootDeviceType { get; }

        /// <summary>
        /// Gets sub device types.
        /// </summary>
        IEnumerable<IDeviceType> SubDeviceTypes { get; }

        /// <summary>
        /// Scans for device types.
        /// <param name="ct">Cancellation token</param>
        /// </summary>
        Task ScanDeviceTypesAsync(CancellationToken ct);

        /// <summary>
        /// Updates firmware.
        /// <param name="progress">Implementation should report an integer indicating the percentage of progress.
        /// Value ranges between 0 and 100</param>
        /// <param name="ct">Cancellation token</param>
        /// </summary>
        Task UpdateFirmwareAsync(IProgress<int> progress, CancellationToken ct);
    }

    /// <summary>
    /// Topology firmware update service.
    /// </summary>
    public interface IFirmwareTopologyUpdate2 : IFirmwareTopologyUpdate
    {
        /// <summary>
        /// Start in preview mode. Call <see cref="IFirmwareTopologyUpdate.UpdateFirmwareAsync"/> to update
        /// devices and stop preview mode.
        /// </summary>
        IEnumerable<FirmwareUpdateDeviceInformation> FirmwareUpdateDeviceInformation { get; }
    }
}
