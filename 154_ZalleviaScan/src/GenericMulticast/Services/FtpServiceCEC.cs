/*
 * Adapts the inherited PLC FTP service to a controller with a # shell prompt and vsftpd as its FTP
 * process, which is stopped with killall and started with the startftp command over the open
 * telnet session.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Services
{
    public class FtpServiceCEC : FtpServicePLC
    {
        public FtpServiceCEC(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
            FtpServerProcessNames = new string[] { "vsftpd" };
            Prompt = "#";
        }

        /// <summary>
        /// The base stop runs first. Without telnet no command can be sent, so FTPServerRunning
        /// stays true before the exception is thrown.
        /// </summary>
        protected override void InternalStopFTPServer()
        {
            base.InternalStopFTPServer();

            if (!Connected)
            {
                FTPServerRunning = true;
                throw new FileServiceException(FileServiceError.TelnetNotConnected, "A telnet session is not established.");
            }
            telnet.SendCommand(string.Format("killall {0}", FtpServerProcessNames[0]));
        }
        protected override void InternalStartFTPServer()
        {

            // startftp needs the telnet session; the base start runs only after the command was
            // sent.
            if (!Connected)
                throw new FileServiceException(FileServiceError.TelnetNotConnected, "A telnet session is not established.");

            telnet.SendCommand("startftp");

            base.InternalStartFTPServer();
        }
    }
}
