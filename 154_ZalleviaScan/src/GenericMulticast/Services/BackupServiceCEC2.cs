using Zallevia.EditorSDK;

namespace Zallevia.Scan.GenericMulticast.Services
{
    /// <summary>
    /// Backup and restore of the CPX-CEC V3: the CODESYS V3 layout (boot application, retain data, configuration file,
    /// chosen files) of the CECC, over the same telnet/FTP control as FtpServiceCEC2.
    /// </summary>
    public class BackupServiceCEC2 : BackupServiceCECC
    {
        public BackupServiceCEC2(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }
    }
}
