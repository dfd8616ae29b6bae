/*
 * Extends the restore view contract with access to an FTP browser view.
 */
namespace Zallevia.Scan.Backup
{
    public interface IBackupGui : Restore.IRestoreGui
    {
        IFtpBrowserGui FtpBrowserGui { get; }
    }
}
