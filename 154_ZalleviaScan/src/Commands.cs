using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan
{
    /// <summary>
    /// Commands to be used within Zallevia.Scan.
    /// </summary>
    public enum Commands
    {
        /// <summary>
        /// Scan
        /// </summary>
        Scan = 0,

        /// <summary>
        /// UoC Scan
        /// </summary>
        UcScan = 1,

        /// <summary>
        /// Update network properties
        /// </summary>
        UpdateNetWorkProperties = 2,

        /// <summary>
        /// Identify
        /// </summary>
        Identify = 3,

        /// <summary>
        /// Get Firmware version
        /// </summary>
        GetFirmwareVersion = 4,

        /// <summary>
        /// Get Versions
        /// </summary>
        GetVersions = 5,

        /// <summary>
        /// Gets the supported commands.
        /// </summary>
        GetSupportedCommands = 6,

        /// <summary>
        /// Download firmware.
        /// </summary>
        FirmwareDownload = 7,

        /// <summary>
        /// Puts the VII terminal into test mode.
        /// </summary>
        TestMode = 8,

        /// <summary>
        /// Show diagnois output.
        /// </summary>
        DiagnosisOverview = 9,

        /// <summary>
        /// Show diagnosis detail.
        /// </summary>
        DiagnosisDetail = 10,

        /// <summary>
        /// Clear diagnosis.
        /// </summary>
        DiagnosisClear = 11,

        /// <summary>
        /// Download application.
        /// </summary>
        WriteApplication = 12,

        /// <summary>
        /// Read persistent variable value from device.
        /// </summary>
        GetEnvVar = 13,

        /// <summary>
        /// Set persistent variable value on device.
        /// </summary>
        SetEnvVar = 14,

        /// <summary>
        /// Reboot a device.
        /// </summary>
        Reboot = 15,

        /// <summary>
        /// Create a backup file for the device configuration.
        /// </summary>
        Backup = 16,

        /// <summary>
        /// Restores a device configuration from a backup file.
        /// </summary>
        Restore = 17,

        /// <summary>
        /// Values are given explicitly, so existing entries keep their numbers when new ones are
        /// added.
        /// </summary>
        BackupRestoreInit = 18,

        /// <summary>
        /// Get available backups
        /// </summary>
        BackupInfo = 19,

        /// <summary>
        /// Restore check
        /// </summary>
        RestoreCheck = 20,

        // Names the scan views use; their numbers are chosen because no file names them.
        NoCommand = 21,
        Reset = 22,
    }

    /// <summary>
    /// Implements a method to be called after dialog has been closed.
    /// </summary>
    /// <param name="dialogResult"></param>
    public delegate void DialogViewResultDelegate(DialogViewResult dialogResult);
}
