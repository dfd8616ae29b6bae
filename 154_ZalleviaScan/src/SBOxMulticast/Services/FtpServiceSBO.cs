/*
 * Controls the FTP server on a device through the base class's telnet session, using "vsftpd" as
 * the process name and "$" as the prompt. Stopping runs the base step first and then sends killall
 * only when connected; starting needs a connection, sends "startftp" and only then runs the base
 * step.
 */
using Zallevia.EditorSDK;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.SBOxMulticast.Services
{
  public class FtpServiceSBO : PlcFtpTelnetServiceBase
  {
    public FtpServiceSBO(IEditorServiceProvider serviceProvider) : base(serviceProvider)
    {
      FtpServerProcessNames = new[] {"vsftpd"};
      Prompt = "$";
    }

    protected override void InternalStopFTPServer()
    {
      base.InternalStopFTPServer();

      if (!Connected)
      {
        // FTP server still running => we know nothing about the state since we can't access the PLC.
        FTPServerRunning = true;
        throw new FileServiceException(FileServiceError.TelnetNotConnected, "A telnet session is not established.");
      }

      // Only the first entry of FtpServerProcessNames is killed.
      telnet.SendCommand(string.Format("killall {0}", FtpServerProcessNames[0]));
    }

    protected override void InternalStartFTPServer()
    {
      if (!Connected) throw new FileServiceException(FileServiceError.TelnetNotConnected, "A telnet session is not established.");
      telnet.SendCommand("startftp");
      base.InternalStartFTPServer();
    }
  }
}
