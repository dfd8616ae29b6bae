/*
 * Lists download states in declaration order, from 0 for StartTelnetLogin to 7 for FtpConnection.
 */
namespace Zallevia.Scan.Services
{
    public enum FtpFileDownloadState
    {
        StartTelnetLogin = 0,
        TelnetLogin,
        TelnetLogout,
        StartKillingCodeSysProcess,
        KillingCodeSysProcess,
        StartProcessActivation,
        ProcessActivation,
        FtpConnection
    }
}
