namespace Zallevia.Scan.Services
{
    /// <summary>
    /// Values start at UnknownError = 0, so a default value means unknown.
    /// </summary>
    public enum FileServiceError
    {
        UnknownError                   = 00,
        TelnetNotConnected             = 01,
        TelnetConnectionNotPossible    = 02,
        ProcessNotStarted              = 03,
        ProcessNotStopped              = 04,
        ConfigFileNotFound             = 05, 
        BootAppFileNotFound            = 06,
        TimeOutOccured                 = 07,
        DeviceStateWrong               = 08,
        // Names the device services handle (numbers chosen because no file names them); nothing in the scan library raises
        // them yet.
        AuthenticationFailed           = 09,
        TransferCanceled               = 10
    }
}
