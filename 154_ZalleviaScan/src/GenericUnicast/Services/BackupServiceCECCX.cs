/*
 * Reuses BackupServiceBase unchanged; the constructor just forwards the device.
 */
namespace Zallevia.Scan.GenericUnicast.Services
{
    public class BackupServiceCECCX : BackupServiceBase
    {
        public BackupServiceCECCX(ScanInformationVar device)
            : base(device)
        {

        }
    }
}
