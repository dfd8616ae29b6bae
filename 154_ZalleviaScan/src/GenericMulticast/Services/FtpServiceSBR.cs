using Zallevia.EditorSDK;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Services
{
    /// <summary>
    /// FTP file transfer with an SBR (configuration files up and down): plain FTP to the device's own server, which
    /// needs no telnet start.
    /// </summary>
    public class FtpServiceSBR : FtpFileServiceBase
    {
        public FtpServiceSBR(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }
    }
}
