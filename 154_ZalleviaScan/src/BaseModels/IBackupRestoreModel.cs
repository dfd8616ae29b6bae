/*
 * Model contract holding the user, password, file name, directory and numeric selection for a
 * backup or restore of one scanned device.
 */
using Zallevia.Scan.Interfaces;


namespace Zallevia.Scan.BaseModels
{
    public interface IBackupRestoreModel : IModel
    {
        string User { get; set; }
        string Password { get; set; }
        string FileName { get; set; }
        int Selection { get; set; }
        string Directory { get; set; }
        ScanInformationVar ScanInformation { get; }
    }
}
