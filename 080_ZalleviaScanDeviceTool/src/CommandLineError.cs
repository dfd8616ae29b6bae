/*
 * Defines the result codes for device actions: zero means success and every failure is a negative
 * integer. The values are grouped in bands by area, so a caller can tell the area from the number
 * alone; for example, -32 falls in the -30 firmware band.
 */
using Zallevia.Common;

namespace Zallevia.Scan.DeviceTool
{
    public enum CommandLineError
    {
        EverythingOk = 0,

        /// general errors
        NoDeviceFound = -1,
        UnknownDeviceType = -2,
        TelnetConnectionNotEstablished = -3,
        FtpDaemonCouldNotBeStarted = -4,
        FileListError = -5,
        ProcessCouldNotBeStarted = -6,
        ProcessCouldNotBeStopped = -7,
        AccessViolation = -8,

        /// action related: 
        IpAddressSettingNotPossible = -20,
        IpAddressSettingNotEnabled = -21,
        IpAddressSettingFailed = -22,
        IpAddressInvalid = -23,

        /// <summary>
        /// Each action band starts at a multiple of ten. The band's first code says the action is
        /// not possible or not supported, and the codes after it give finer causes.
        /// </summary>
        FirmwareDownloadNotPossible = -30,
        FirmwareFileNotLoaded = -31,
        FirmwareDownloadError = -32,
        FirmwareFileNotFound = -33,
        FirmwareDownloadNotUseable = -34,
        FirmwareNotCompatible = -35,

        FileUpDownloadNotSupported = -40,
        FileUpDownloadNotEnabled = -41,
        SomeFilesNotUpDownloaded = -42,
        ConnectionCouldNotBeEstablished = -43,

        BackupNotSupported = -50,
        BackupNotEnabled = -51,

        TestModeNotSupported = -60,
        TestModeNotEnabled = -61,
        TestModeSettingFailed = -62,

        IdentifyNotSupported = -70,
        IdentifyNotEnabled = -71,
        
        DiagnoseNotSupported = -80,
        DiagnoseNotEnabled = -81,
        DiagnoseFailed = -82,

        RebootNotSupported = -90,
        RebootNotEnabled = -91,
        RebootFailed = -92,

        /// <summary>
        /// Codes from -100 downward do not belong to any single action band. ParameterError sits
        /// apart at -200.
        /// </summary>
        SocketException = -100,
        UnknownError = -101,

        /// command line parameter error
        ParameterError = -200
    };
}
