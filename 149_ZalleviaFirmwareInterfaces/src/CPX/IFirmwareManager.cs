using System;
using System.Collections.Generic;

namespace Zallevia.FirmwareInterfaces.CPX
{
    /// <summary>
    /// The interface for the firmware manager. Each device must have at least one instance of this interface.
    /// </summary>
    public interface IFirmwareManager : IDisposable
    {
        /// <summary>
        /// Affects which language is used for release texts; GetFirmwareInformation also takes its
        /// own language argument.
        /// </summary>
        string Language { get; set; }

        /// <summary>
        /// Presumably holds the text of the last failure, since several methods below only return a
        /// bool.
        /// </summary>
        string LastError { get; }

        /// <summary>
        /// Loads a firmware file and prepares it for download. Call this before the manual download!
        /// </summary>
        /// <param name="fwData">The file as DataRader</param>
        /// <param name="headerOnly">If just the Header should be loaded.</param>
        bool LoadFirmware(Zallevia.Data.DataReader fwData, bool headerOnly);

        /// <summary>
        /// Determines if a firmware file is loaded
        /// </summary>
        bool FirmwareIsLoaded { get; }

        /// <summary>
        /// Determines if the device is connected to the host
        /// </summary>
        bool DeviceIsConnected { get; }

        /// <summary>
        /// Returns the description of the firmware
        /// </summary>
        string GetReleaseDescription();

        /// <summary>
        /// Returns the dtae of the firmware
        /// </summary>
        System.DateTime GetReleaseDate();

        /// <summary>
        /// Returns the version of the firmware
        /// </summary>
        string GetReleaseSWRevision();

        /// <summary>
        /// Returns a Dictionary with the firmware information
        /// </summary>
        /// <param name="releaseDate">Releasedate of the newest firmware</param>
        /// <param name="shortReleaseInformation">Short description of the newest firmware</param>
        /// <param name="longReleaseInformation">Long description of the newest firmware</param>
        void GetFirmwareInformation(Dictionary<string, object> informations, out System.DateTime releaseDate, out string shortReleaseInformation, out string longReleaseInformation, string language);

        /// <summary>
        /// Returns a Dictionary with the device information
        /// </summary>
        Dictionary<string, object> GetDeviceInformation();

        /// <summary>
        /// Returns an instance with the device information
        /// </summary>
        ICPXDeviceInformation GetCPXDeviceInformation();

        /// <summary>
        /// Send the Bootloader download command
        /// </summary>
        bool BeginDownload();

        /// <summary>
        /// Finishes the firmware download
        /// </summary>
        bool EndDownload();

        /// <summary>
        /// Returns all generated log messages in an array
        /// </summary>
        string[] GetLogMessages();

        /// <summary>
        /// Checks the currently loaded firmware data for already loaded version
        /// </summary>
        bool CheckFirmware();

        /// <summary>
        /// Raised while a download runs; Progress in the arguments is a fraction from 0 to 1, not a
        /// percent.
        /// </summary>
        event EventHandler<FirmwareManagerProgressEventArgs> Progress;
    }
}
