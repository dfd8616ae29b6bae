using System;
using Zallevia.FirmwareInterfaces.CPX;

namespace Zallevia.FirmwareInterfaces.CIX
{
    /// <summary>
    /// This enum is identical to the one in FESF, but the two are separate types and cannot be
    /// assigned to each other without a cast.
    /// </summary>
    public enum ConnectError
    {
        None,
        NoFirmwareLoaded,
        DownloadAlreadyRunning,
        SerialPortError,
        MaybeInBootloaderMode,
        CIConnectionError,
        // Names the CIX firmware handler of Zallevia.Scan tells apart.
        FirmwareMismatch,
        NoError = None
    }
    
    /// <summary>
    /// Adds a serial-port Connect to the common CPX manager. LoadFirmware must have succeeded
    /// first; otherwise NoFirmwareLoaded is the expected result.
    /// </summary>
    public interface IFirmwareManager : Zallevia.FirmwareInterfaces.CPX.IFirmwareManager, IDisposable
    {
        /// <summary>
        /// The main entry point if you want to load and check the firzwate manually.
        /// Call 'LoadFirmware' first to load the XML data and do some first checks in advance, after that you can call this funktion
        /// to connect to the device and ans start the checking with the downloading
        /// </summary>
        /// <param name="comPort">the ComPort, or -1 if you want to search for the device</param>
        /// <param name="deviceType">the name of the device (just for internal messaging)</param>
        /// <param name="code">the typecode of the device</param>
        /// <param name="subCode">the hardware revision of the device</param>
        /// <param name="versionInfo">the version of the firmware</param>
        /// <param name="moduleInfo">the module list of the device</param>
        /// <returns>with which result the connection was ended</returns>
        ConnectError Connect(string comPort, bool disableFirmwareCheck, string deviceType, int code, int subCode, out IDeviceVersion versionInfo, out IModuleInfo moduleInfo);
    }
}
