using System;

namespace Zallevia.Interfaces.DeviceCommunication
{
    /// <summary>
    /// Methods for firmware download, actuel device data, and file firmware information.
    /// </summary>
    public interface IToolFirmwaredownload
    {
        /// <summary>
        /// Get method for file firmware version.
        /// </summary>
        string FileFirmwareVersion { get; }

        /// <summary>
        /// Get method for family id of file firmware.
        /// </summary>
        string FileFamilyId { get; }

        /// <summary>
        /// Get method for creation date of file firmware.
        /// </summary>
        DateTime FileCreationDate { get; }

        /// <summary>
        /// Get method to check if the file firmware is valid for device.
        /// </summary>
        bool FileForFirmwareIsValid { get; }

        /// <summary>
        /// Get method for device firmware version.
        /// </summary>
        string DeviceFirmwareVersion { get; }

        /// <summary>
        /// Get method for device family id.
        /// </summary>
        string DeviceFamilyId { get; }

        /// <summary>
        /// Get method for device controller name.
        /// </summary>
        string DeviceControllerName { get; }

        /// <summary>
        /// Get method for device hardware version.
        /// </summary>
        string DeviceHardwareVersion { get; }

        /// <summary>
        /// Get method for device serial number.
        /// </summary>
        string DeviceSerialNumber { get; }

        /// <summary>
        /// Get method to check if the on device installed firmware version is valid.
        /// </summary>
        bool DeviceFirmwareIsValid { get; }

        /// <summary>
        /// Method to update firmware on managed device.
        /// </summary>
        /// <param name="firmwareFile">Full path of the firmware file to update.</param>
        /// <param name="progress">Progress Bar reporter.</param>
        void UpdateFirmware(string firmwareFile, IToolProgress progress);

        /// <summary>
        /// Method to check if the file is a valid firmware for managed device.
        /// </summary>
        /// <param name="firmwareFile">Full path of the firmware file to check.</param>
        /// <returns></returns>
        bool IsValidFirmwareFile(string firmwareFile);

        /// <summary>
        /// Method to get actual device data from managed device.
        /// </summary>
        void GetActualDeviceData();

        /// <summary>
        /// Method to check if the managed device is responding.
        /// </summary>
        /// <param name="timeOut">TimeOut to wait for device answer in secodens.</param>
        /// <param name="progress">Porgress Bar reporter.</param>
        /// <returns></returns>
        bool IsDeviceResponding(int timeOut, IToolProgress progress);  
    }
}
