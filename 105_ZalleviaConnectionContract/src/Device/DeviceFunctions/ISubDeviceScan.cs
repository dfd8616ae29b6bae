using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Searches for subdevices of a device.
    /// </summary>
    public interface ISubDeviceScan : IDeviceFunction
    {
        /// <summary>
        /// Checks whether to connect to device is required before scanning for subdevices.
        /// </summary>
        bool MustConnectBeforeScan();

        /// <summary>
        /// Connect to device.
        /// </summary>
        void Connect();

        /// <summary>
        /// Starts a scan for subdevices.
        /// </summary>
        /// <param name="cancellationToken"> Cancellation token </param>
        /// <returns> All found devices. </returns>
        Task<IEnumerable<IDevice>> ScanDevicesAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Closes connection.
        /// </summary>
        void Disconnect();
    }
}
