/*
 * Connection progress event data, created with nothing, with a progress fraction or with a
 * connected flag, each passed to the base.
 */
namespace Zallevia.Scan.Net.FTP
{
  public class FtpClientConnectionProgressEventArgs : ConnectionProgressEventArgs
  {
    public FtpClientConnectionProgressEventArgs() { }
    public FtpClientConnectionProgressEventArgs(double progress) : base(progress) { }
    public FtpClientConnectionProgressEventArgs(bool connected) : base(connected) { }
  }
}
