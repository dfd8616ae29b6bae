using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.Scan.Communication;
using Zallevia.ToolSuite.SDK.Workflows;


namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// Possibilities of the firmware file availability
    /// </summary>
    public enum FileAvailability
    {
        /// <summary>
        /// Update is available
        /// </summary>
        UpdateAvailable,
        /// <summary>
        /// No update is available
        /// </summary>
        NoUpdateAvailable,
        /// <summary>
        /// File is only available localy
        /// </summary>
        LocalOnly,
        /// <summary>
        /// Undefined
        /// </summary>
        Undefinied,

        // Names the 128 internet update dialog uses.
        Online = UpdateAvailable,
        LocalUpToDate = NoUpdateAvailable,
        Local = LocalOnly,
        OnlineNotRelevant = Undefinied + 1,
    }

    /// <summary>
    /// Result of loading a firmware file or of checking it against the device.
    /// </summary>
    public enum FirmwareLoadState
    {
        /// <summary>
        /// Start value before any load was tried.
        /// </summary>
        FirmwareFileNotLoaded,        // Neither missing nor loaded
        FirmwareFileLoaded,           // Firmware File loadable
        FirmwareFileNotFound,         // File not found
        FirmwareFileMatch,            // File Ok
        FirmwareFileMismatch,         // Wrong file
        FirmwareMD5Mismatch,          // Checksum error
        OtherLoadingError,            // loading error
        /// <summary>
        /// The EnvironmentVariable values come from reading variables from the device during the
        /// check.
        /// </summary>
        CommandExecutionTimeOutError,  //Timeout - probably communication error
        CommandExecutionError,         //Execution - probably wrong device
        EnvironmentVariableQueryFailed, //Query env var failed -> Try again? Security?
        EnvironmentVariableArgumentException, //Argument exception (No such var)
        EnvironmentVariableParsingError,

        // Names the firmware handlers and panels of other generations use (aliases where the meaning is the same).
        OK = FirmwareFileMatch,
        Ok = FirmwareFileMatch,
        FirmwareOk = FirmwareFileMatch,
        SameFirmwareVersionSameHardwareConfig = FirmwareFileMatch,
        FirmwareFileLoadedCompatibleTypes = FirmwareFileMatch,
        NotCompatible = FirmwareFileMismatch,
        FirmwareNotPossibleWithCurrentConfiguration = FirmwareFileMismatch,
        FirmwareFileLoadedIncompatibleTypes = FirmwareFileMismatch,
        FileNotFitingTheDevice = FirmwareFileMismatch,
        Loaded = FirmwareFileLoaded,
        UnLoaded = FirmwareFileNotLoaded,
        NeedsConversion = EnvironmentVariableParsingError + 1,
        Warning,
        Virgin,
        Updated
    }

    /// <summary>
    /// Loads a firmware file, connects to one device and downloads the firmware to it, reporting
    /// through Progress.
    /// </summary>
    public interface IFirmwareHandler : IEditorService, IDisposable
    {
        event EventHandler<FirmwareHandlerProgressEventArgs> Progress;

        Guid ID { get; }

        string FirmwareFileExtension { get; }

        DeviceActions State { get; }
        ScanInformationVarList FailedDevices { get; }

        /// <summary>
        /// LastDevice and StopMultipleDeviceFirmwareDownload let a serial download of several
        /// devices stop after the current one.
        /// </summary>
        bool LastDevice { get; }
        bool StopMultipleDeviceFirmwareDownload { get; set; }

        string LateBindingPath { get; set; }
        bool Silent { get; set; }
        bool DownloadImmediatly { get; set; }
        bool ConsoleMode { get; set; }

        /// <summary>
        /// When set, the download goes ahead without the firmware compatibility check.
        /// </summary>
        bool DisableFirmwareCheckOnDownload { get; set; }

        bool IsFirmwareLoaded { get; }
        bool IsConnected { get; }
        bool IsConnecting { get; }
        bool IsDownloading { get; }
        bool AbortConnectingAllowed { get; }

        IScanHandler ScanHandler { get; set; }

        FirmwareLoadState FirmwareFileLoadState { get; }

        /// <summary>
        /// Holds the error text from the last operation that failed.
        /// </summary>
        string LastError { get; }

        DataReader Data { get; }

        string BeforeConnectMessage { get; }
        string Version { get; }

        /// <summary>
        /// Sets the message handler used from the firmware handler implementation, for example in method ConnectSync.
        /// </summary>
        void SetMessageHandler(IMessageHandler messageHandler);

        List<string> GetUserLogMessages();

        /// <summary>
        /// On false, error holds the reason and firmwareInformation may not be usable.
        /// </summary>
        bool IsValidFirmwareFile(string firmwareFile, out IFirmwareInformation firmwareInformation, out string error);

        List<string> GetFirmwareFileExtensions();

        bool TryGetFirmwareInformation(Dictionary<string, object> informations, out DateTime releaseDate, out string shortReleaseInformation, out string longReleaseInformation, string language);
        Dictionary<string, object> GetDeviceInformation(string language);

        ScanInformationVar Device { get; set; }
        IDeviceType DeviceType { get; set; }

        bool IsFirmwareCompatible();

        /// <summary>
        /// With headerOnly, only the header is read, which is enough for information and a
        /// compatibility check.
        /// </summary>
        void LoadFirmware(DataReader fwData, bool headerOnly);
        bool DownloadFirmware();

        /// <summary>
        /// Downloads to each device in turn. Failures go to errors and FailedDevices.
        /// </summary>
        bool DownloadFirmwareSerial(ScanInformationVarList devices, out string errors);

        void Connect();
        /// <summary>
        /// Connect returns at once, ConnectSync blocks until connected, and
        /// ConnectWithoutRebootSync also blocks but skips the reboot.
        /// </summary>
        void ConnectSync();

        void ConnectWithoutRebootSync();

        void Disconnect();

        /// <summary>
        /// When showDownloadWarning is set the user is warned first; false cancels the download.
        /// </summary>
        bool BeforeDownload(bool showDownloadWarning);

        InterfaceType ActiveInterfaceType { get; set; }
        Communication.Interface ActiveInterface { get; set; }

        /// <summary>
        /// The load state as the firmware downloader forms show it.
        /// </summary>
        FirmwareLoadStatus FirmwareFileLoadStatus { get; }

        /// <summary>
        /// Path of the loaded firmware file; empty while none is loaded.
        /// </summary>
        string FirmwareFile { get; }

        /// <summary>
        /// Owner of the windows the handler opens (the firmware file selection).
        /// </summary>
        System.Windows.Forms.IWin32Window ParentWindow { get; set; }

        FirmwareLoadStatus LoadFirmware(string firmwareFile);

        /// <summary>
        /// Lets the user pick a firmware file and loads it; a cancelled selection keeps the loaded file.
        /// </summary>
        string BrowseFirmware(out FirmwareLoadStatus status);
    }
}
