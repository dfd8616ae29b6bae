using Zallevia.EditorSDK;

namespace Zallevia.Scan.GenericMulticast.Services
{
    /// <summary>
    /// FTP control of the CPX-CEC V3 ("CPX-CEC2" in its driver name): a CODESYS V3 controller whose boot project the
    /// device type hands to BootFileDownloadServiceCECC, so its FTP server and runtime are handled as for the CECC.
    /// </summary>
    public class FtpServiceCEC2 : FtpServiceCECC
    {
        public FtpServiceCEC2(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }
    }
}
