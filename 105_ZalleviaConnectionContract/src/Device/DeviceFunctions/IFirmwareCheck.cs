using System;
using System.IO;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Provides possibility to check a range of firmwares.
    /// </summary>
    [Obsolete("Please use IFirmwareCheckFunction instead!!!", false)]
    public interface IFirmwareCheck : IDeviceFunction
    {
        /// <summary>
        /// Indicates the current state of firmware check.
        /// </summary>
        FirmwareCheckState State { get; }

        /// <summary>
        /// Indicates the current mode of firmware check.
        /// </summary>
        FirmwareCheckMode Mode { get; }

        /// <summary>
        /// Method is called before firmware check will start.
        /// <param name="mode">Firmware check mode</param>
        /// </summary>
        /// <returns></returns>
        Task BeforeCheckAsync(FirmwareCheckMode mode);

        /// <summary>
        /// Checks a given firmware.
        /// <param name="firmware">Firmware as stream</param>
        /// <param name="name">Name of firmware</param>
        /// <returns>False if the version in firmware is lower than the one in device.
        /// This could be usefull for errormessages</returns>
        /// <param name="progress">Implementation should report an integer indicating the percentage of progress.
        /// Value ranges between 0 and 100</param>
        /// </summary>
        Task<bool> CheckFirmwareAsync(Stream firmware, string name, IProgress<int> progress);

        /// <summary>
        /// Method is called after firmware check finished.
        /// </summary>
        Task AfterCheckAsync();

        /// <summary>
        /// Can be true if channel is open and there are no other checks taken.
        /// <param name="mode">Firmware check mode</param>
        /// </summary>
        /// <returns></returns>
        bool CanCheckFirmware(FirmwareCheckMode mode);
    }
}
