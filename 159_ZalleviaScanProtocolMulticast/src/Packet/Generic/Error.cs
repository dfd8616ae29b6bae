using System.Linq;

namespace Zallevia.Scan.Protocol.Multicast.Packet.Generic
{
    /// <summary>
    /// Describes an command error
    /// </summary>
    public enum Error
    {
        /// <summary>
        /// Should never appear
        /// </summary>
        NoError = 0,

        /// <summary>
        /// Whenever a command is unknown to a device
        /// </summary>
        CommandUnknown = 1,

        /// <summary>
        /// Whenever the command is known, but the version number is not compatible
        /// </summary>
        CommandVersionNotSupported = 2,

        /// <summary>
        /// Whenever a a command could not be executed, e.g. writing of a file is impossible for unknow reason
        /// </summary>
        CommandFailed = 3,

        /// <summary>
        /// Missing segment index field
        /// </summary>
        SegmentIndexMissing = 4,

        /// <summary>
        /// Server in a invalid state
        /// </summary>
        InvalidState = 5,

        /// <summary>
        /// The request is invalid
        /// </summary>
        InvalidRequest = 6,

        /// <summary>
        /// Timeout error
        /// </summary>
        Timeout = 7,

        /// <summary>
        /// Error while reading UNET.INF
        /// </summary>
        ErrorReadingUNETINF = 10,

        /// <summary>
        /// File corrupt or only a default one
        /// </summary>
        NetInformationStructureCorrupt = 20,

        /// <summary>
        /// No password file on device (probably not programmed)
        /// </summary>
        PasswordFileNotFound = 21,

        /// <summary>
        /// Mangled password
        /// </summary>
        PasswordMismatch = 22,

        /// <summary>
        /// Updating not possible due to reading failure
        /// </summary>
        UpdatingNetInformationNotPossible = 23,

        /// <summary>
        /// No valid data in configuration file
        /// </summary>
        ReadingConfigError = 24,

        /// <summary>
        /// Error while parsing reboot command
        /// </summary>
        ParsingRebootError = 30,

        /// <summary>
        /// Reboot command failed for unkown reason
        /// </summary>
        RebootCommandFailed = 31,

        /// <summary>
        /// Error while parsing firmware update data
        /// </summary>
        FirmwareUpdateParseError = 40,

        /// <summary>
        /// Firmware command failed for unkown reason
        /// </summary>
        FirmwareCommandFailed = 41,

        /// <summary>
        /// Error while parsing identify
        /// </summary>
        IdentifyParseError = 50,

        /// <summary>
        /// Read parse error of a file
        /// </summary>
        FileReadParseError = 60,

        /// <summary>
        /// Error while file not found
        /// </summary>
        ReadFileNotFoundError = 61,

        /// <summary>
        /// Error while parsing diag information
        /// </summary>
        DiagParseError = 70,

        /// <summary>
        /// Timeout error while parsing diag information
        /// </summary>
        DiagTimeoutError = 71,

        /// <summary>
        /// No valid data received --> error from device manager
        /// </summary>
        DiagDaemonOffline = 72,

        /// <summary>
        /// No valid data received --> device manager could not delete
        /// </summary>
        DiagDeleteParse = 73,

        /// <summary>
        /// Switching to testmode failed for unkown reason
        /// </summary>
        SwitchToTestmodeFailed = 80,

        /// <summary>
        /// Backup / Restore does not find any that have components to backup
        /// </summary>
        BackupRestoreNoComponents = 100,

        /// <summary>
        /// Backup / Restore - no component matched the criteria
        /// </summary>
        BackupRestoreComponentMismatch = 101,

        /// <summary>
        /// Backup / Restore error on start request
        /// </summary>
        BackupStartTimeout = 102,

        /// <summary>
        /// Backup / Restore error on stop request
        /// </summary>
        BackupStopTimeout = 103,

        /// <summary>
        /// Backup / Restore - version mismatch
        /// </summary>
        RestoreVersionMismatch = 104,

        /// <summary>
        /// Restore - Error copying script to right folder
        /// </summary>
        RestoreScriptTimeout = 105
    }
}
