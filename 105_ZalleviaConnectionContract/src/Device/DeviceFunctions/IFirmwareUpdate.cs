using System;
using System.IO;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Provides possibility to set/get firmware information from
    /// implementation.
    /// </summary>
    public interface IFirmwareUpdate : IDeviceFunction
    {
        /// <summary>
        /// Sets a new firmware.
        /// Implementation of this method could make use
        /// of <see cref="IDevice.GetDeviceFunction{T}"/> to
        /// retrieve the underlying channel.
        /// 
        /// <param name="firmware">Method reads all data until end of file.</param>
        /// <param name="progress">Implementation should report an integer indicating the percentage of progress.
        /// Value ranges between 0 and 100</param>
        /// </summary>
        Task UpdateFirmwareAsync(Stream firmware, IProgress<int> progress);

        /// <summary>
        /// Retrieves the current firmware version
        /// using channels.
        /// <returns>Version task</returns>
        /// </summary>
        Task<string> GetFirmwareVersionAsync();
    }

    /// <summary>
    /// Provides possibility to set/get firmware information from
    /// implementation.
    /// </summary>
    public interface IFirmwareUpdate2 : IFirmwareUpdate
    {
        /// <summary>
        /// Checks a given firmware withour updating.
        /// <param name="firmware">Method reads all data until end of file.</param>
        /// <returns>Indicates if firmware check succeded.</returns>
        /// </summary>
        [Obsolete("Please use IFirmwareUpdate3.CheckFirmwareAsync() when available !!!")]
        Task<bool> CheckFirmwareAsync(Stream firmware, IProgress<int> progress);

        /// <summary>
        /// Get all file extensions containing this firmware (VTEM => *.img / *.vmu).
        /// </summary>
        /// <returns>Firmware extensions</returns>
        string[] GetFileExtensions();
    }

    /// <summary>
    /// Provides possibility to set/get firmware information from
    /// implementation.
    /// </summary>
    public interface IFirmwareUpdate3 : IFirmwareUpdate2
    {
        /// <summary>
        /// Sets a new firmware.
        /// Implementation of this method could make use
        /// of <see cref="IDevice.GetDeviceFunction{T}"/> to
        /// retrieve the underlying channel.
        /// 
        /// <param name="firmware">Method reads all data until end of file.</param>
        /// <param name="name">Name of firmware file.</param>
        /// <param name="updateFlags">Update flags.</param>
        /// <param name="progress">Implementation should report an integer indicating the percentage of progress.
        /// Value ranges between 0 and 100</param>
        /// </summary>
        Task UpdateFirmwareAsync(Stream firmware, string name, FirmwareUpdateFlags updateFlags, IProgress<int> progress);
    }

    /// <summary>
    /// Provides possibility to set/get firmware information from
    /// implementation.
    /// </summary>
    public interface IFirmwareUpdate4: IFirmwareUpdate3
    {
        /// <summary>
        /// Sets a new firmware.
        /// Implementation of this method could make use
        /// of <see cref="IDevice.GetDeviceFunction{T}"/> to
        /// retrieve the underlying channel.
        /// 
        /// <param name="firmware">Method reads all data until end of file.</param>
        /// <param name="name">Name of firmware file.</param>
        /// <param name="password">Password of firmware.</param>
        /// <param name="updateFlags">Update flags.</param>
        /// <param name="progress">Implementation should report an integer indicating the percentage of progress.
        /// Value ranges between 0 and 100</param>
        /// </summary>
        Task UpdateFirmwareAsync(Stream firmware, string name, string password, FirmwareUpdateFlags updateFlags, IProgress<int> progress);
    }

    /// <summary>
    /// Provides possibility to set/get firmware information from
    /// implementation.
    /// </summary>
    public interface IFirmwareUpdate5 : IFirmwareUpdate4
    {
        /// <summary>
        /// Gets device information for firmware update.
        /// </summary>
        System.Collections.Generic.IEnumerable<FirmwareUpdateDeviceInformation> FirmwareUpdateDeviceInformation { get; }
    }
}
