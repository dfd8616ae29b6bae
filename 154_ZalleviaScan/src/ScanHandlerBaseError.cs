/*
 * Error codes for scan handler operations, mostly paired as not supported versus not enabled for
 * each action.
 */
using Zallevia.EditorSDK;


namespace Zallevia.Scan
{
    /// <summary>
    /// No member has an explicit value, so they number 0 to 21 in declaration order:
    /// RebootNotSupported is 0 and DeviceTypeMismatch is 21. Inserting one shifts every later
    /// number, which matters wherever these are stored or compared as integers.
    /// </summary>
    public enum ScanHandlerBaseError
    {
        RebootNotSupported,
        IdentifyNotSupported,
        IdentifyNotEnabled,
        DiagnoseNotSupported,
        DiagnoseNotEnabled,
        TestModeNotSupported,
        TestModeNotEnabled,
        BackupNotSupported,
        BackupNotEnabled,
        FileUploadNotSupported,
        FileUploadNotEnabled,
        ErrorOnFileUpload,
        FileDownloadNotSupported,
        FileDownloadNotEnabled,
        WrongDeviceType,
        GetVersionsNotSupported,
        GetVersionsNotEnabled,
        BootProjectDownloadNotSupported,
        BootProjectDownloadNotEnabled,
        CommandExecutionError,
        CommandTimeOutError,
        DeviceTypeMismatch
    }
}
