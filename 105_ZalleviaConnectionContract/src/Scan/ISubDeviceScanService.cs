using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.Connection.Contract.Scan
{
    /// <summary>
    /// Searches for subdevices of a root device.
    /// </summary>
    public interface ISubDeviceScanService
    {
        /// <summary>
        /// Checks whether to connect to the root device is required before scanning.
        /// </summary>
        /// <param name="rootDevice">Root device</param>
        bool MustConnectBeforeScan(IDevice rootDevice);

        /// <summary>
        /// Checks whether the root device can be scanned.
        /// </summary>
        /// <param name="rootDevice">Root device</param>
        bool CanScan(IDevice rootDevice);

        /// <summary>
        /// Connects to the root device.
        /// </summary>
        /// <param name="rootDevice">Root device</param>
        /// <returns>Connection handle</returns>
        Guid Connect(IDevice rootDevice);

        /// <summary>
        /// Starts a scan for subdevices.
        /// </summary>
        /// <param name="rootDevice">Root device</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>All found devices.</returns>
        Task<IEnumerable<IDevice>> ScanDevicesAsync(IDevice rootDevice, CancellationToken cancellationToken);

        /// <summary>
        /// Closes a connection.
        /// </summary>
        /// <param name="connectionHandle">Connection handle</param>
        void Disconnect(Guid connectionHandle);
    }
}
