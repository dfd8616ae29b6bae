// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Provides possibillity to check wether a firmware is allowed tp download.
    /// </summary>
    public interface IDeviceFilterFunction : IDeviceFunction
    {
        /// <summary>
        /// Indicates whether a firmware is allowed to be downloaded to a given device type.
        /// </summary>
        /// <param name="deviceType">Device type</param>
        /// <returns> True if filter is passed, false otherwise.</returns>
        bool IsFirmwareDownloadAllowed(string deviceType);
    }
}
