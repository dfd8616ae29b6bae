using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.DeviceDescription
{
    /// <summary>
    /// Owns the default, optional and firmware device description files of one device and reports
    /// the firmware version held by each of them.
    /// </summary>
    public interface IDeviceDescriptionManager : IManager, INeedMessenger, INeedInitialization, INeedDataModels, INeedOnlineState, IDisablable
    {
        /// <summary>
        /// Gets or sets a value indicating whether device description are connect with online device with out filesystem access
        /// </summary>
        bool ConnectWithDeviceWithoutFileSystemEnabled { get; set; }

        /// <summary>
        /// Gets a value indicating whether device description file zip container is lock or unlocked.
        /// </summary>
        bool Locked { get; }

        /// <summary>
        /// Gets the firmware versions from the firmware device description file version.
        /// </summary>
        /// <returns></returns>
        string GetFirmwareDeviceDescriptionFirmwareVersion();

        /// <summary>
        /// Gets the firmware versions from the optional device description file version.
        /// </summary>
        /// <returns></returns>
        string GetOptionalDeviceDescriptionFirmwareVersion();

        /// <summary>
        /// Gets the firmware versions from the project device description file version.
        /// </summary>
        /// <returns></returns>
        string GetProjectDeviceDescriptionFirmwareVersion();

        /// <summary>
        /// Try to load the default device description file
        /// </summary>
        /// <param name="file"></param>
        /// <param name="deviceIdentCode"></param>
        /// <param name="deviceFileChangeReason"></param>
        /// <returns></returns>
        bool SetDefaultDeviceDescriptionFile(DataContainer file, string deviceIdentCode, DeviceFileChangeReason deviceFileChangeReason);

        /// <summary>
        /// Try to load the optional device description file
        /// </summary>
        /// <param name="file"></param>
        /// <returns>True, if the selected file was able to load</returns>
        bool SetOptionalDeviceDescriptionFile(DataContainer file);

        /// <summary>
        /// Try to load the firmware device description file
        /// </summary>
        /// <param name="file"></param>
        /// <returns>True, if the selected file was able to load</returns>
        bool SetFirmwareDeviceDescriptionFile(DataContainer file);

        /// <summary>
        /// Prepares a firmware device description file to be used as the internal device description file in the next Load phase
        /// </summary>
        /// <param name="file"></param>
        void SetFirmwareDeviceDescriptionFileForNextLoad(DataContainer file);

        /// <summary>
        /// Prepares an optional device description file to be used as the internal device description file in the next Load phase
        /// </summary>
        /// <param name="file"></param>
        void SetOptionalDeviceDescriptionFileForNextLoad(DataContainer file);

        /// <summary>
        /// Sets the default device description file.
        /// </summary>
        /// <param name="deviceFileChangeReason">The device file change reason.</param>
        /// <param name="deviceIdentCode">The device ident code.</param>
        /// <param name="devicePartNumber">The device part number.</param>
        /// <returns></returns>
        bool SetDefaultDeviceDescriptionFile(DeviceFileChangeReason deviceFileChangeReason, string deviceIdentCode, string devicePartNumber);

        /// <summary>
        /// Load firmware device description from device zip file.
        /// </summary>
        /// <param name="deviceDescriptionZipFile">The device description zip file.</param>
        /// <param name="overrideIdentCode">The override ident code.</param>
        /// <param name="overridePartNumber">The override part number.</param>
        /// <returns>True, if device description contains content</returns>
        bool SetFirmwareDeviceDescriptionContentOnConnect(byte[] deviceDescriptionZipFile, string overrideIdentCode = null, string overridePartNumber = null);

        /// <summary>
        /// Sets the default and the firmware device description file simultaneously.
        /// </summary>
        /// <param name="initialDeviceIdentCode">The initial device ident code.</param>
        /// <param name="defaultFile">The default file.</param>
        /// <param name="firmwareFile">The firmware file.</param>
        /// <returns></returns>
        bool SetDefaultAndFirmwareDeviceDescriptionFile(string initialDeviceIdentCode, DataContainer defaultFile, DataContainer firmwareFile);

        /// <summary>
        /// Try to load the the default and the firmware device description file out of the cdz file.
        /// </summary>
        /// <param name="deviceIdentCode"></param>
        /// <param name="devicePartNumber"></param>
        void SetDefaultAndFirmwareDeviceDescriptionFile(string deviceIdentCode, string devicePartNumber);

        /// <summary>
        /// Gets the normalized ident code.
        /// </summary>
        /// <param name="identCode">The ident code.</param>
        /// <returns></returns>
        string GetNormalizedIdentCode(string identCode);
    }
}
