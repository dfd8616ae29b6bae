using System;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Provides possibility to query the contained notifications
    /// from current device.
    /// </summary>
    public interface IDeviceDiagnosis : IDeviceFunction
    {
        /// <summary>
        /// Gets all device notifications of a device.
        /// <param name="progress">Implementation should report an integer indicating the percentage of progress.
        /// Value ranges between 0 and 100</param>
        /// </summary>
        /// <returns>task</returns>
        Task<DeviceNotification[]> GetDeviceNotificationsAsync(IProgress<int> progress);

        /// <summary>
        /// This method deletes all of the existing diagnosis memory entries in the cpx.
        /// </summary>
        /// <returns>task</returns>
        Task DeleteDiagnosisMemoryAsync();

        /// <summary>
        /// This method need to be implemented by plugins which only need
        /// a IP address and port to read the first diagnosis entry at index 0.
        /// </summary>
        /// <returns>Device notification</returns>
        DeviceNotification GetDeviceStatus();
    }
}
