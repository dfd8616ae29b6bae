/*
 * Adapts the inherited PLC FTP service to a controller with a $ prompt, where either vsftpd or
 * ftpd may be the FTP process. The server is stopped and started with the stopftp and startftp
 * shell commands over the open telnet session, and a reply that misses its timeout raises
 * FileServiceException.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Services
{
    public class FtpServiceCECC : FtpServicePLC
    {
        public FtpServiceCECC(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
            FtpServerProcessNames = new string[] { "vsftpd", "ftpd" };
            Prompt = "$";
        }

        /// <summary>
        /// The base stop runs first. Without a telnet session, FTPServerRunning stays true and the
        /// call throws before stopftp is sent.
        /// </summary>
        protected override void InternalStopFTPServer()
        {
            base.InternalStopFTPServer();

            if (!Connected)
            {
                FTPServerRunning = true;
                throw new FileServiceException(FileServiceError.TelnetNotConnected, "A telnet session is not established.");
            }

            bool timeout;
            telnet.SendCommand("stopftp", out timeout);
            if (timeout)
            {
                throw new FileServiceException(FileServiceError.TimeOutOccured, "A timeout occured! The answer didn't arrive in appropriate time!(Start FTP-Server)");
            }
        }
        /// <summary>
        /// The base start runs only after startftp has answered in time.
        /// </summary>
        protected override void InternalStartFTPServer()
        {
            if (!Connected)
                throw new FileServiceException(FileServiceError.TelnetNotConnected, "A telnet session is not established.");

            bool timeout;
            telnet.SendCommand("startftp", out timeout);
            if (timeout)
            {
                throw new FileServiceException(FileServiceError.TimeOutOccured, "A timeout occured! The answer didn't arrive in appropriate time!(Start FTP-Server)");
            }

            base.InternalStartFTPServer();
        }

        /// <summary>
        /// Ignores the caller's retry count and sleep time and always passes 50 and 500 to the
        /// base.
        /// </summary>
        protected override void KillPlcLinux(uint retries, uint sleepTime)
        {
            base.KillPlcLinux(50, 500); 
        }
    }
}
