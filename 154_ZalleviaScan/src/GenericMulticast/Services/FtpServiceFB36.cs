using Zallevia.EditorSDK;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Services
{
    /// <summary>
    /// FTP file transfer with a CPX-FB36: plain FTP to the node's own server (the node offers no telnet session to
    /// start or stop it).
    /// </summary>
    public class FtpServiceFB36 : FtpFileServiceBase
    {
        public FtpServiceFB36(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }
    }
}
