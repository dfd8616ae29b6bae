/*
 * Telnet progress arguments that pass either a progress fraction or a final connected flag to the
 * base.
 */
namespace Zallevia.Scan.Net.Telnet
{
    public class TelnetClientConnectionEventArgs : ConnectionProgressEventArgs
    {
        public TelnetClientConnectionEventArgs(double progress) : base(progress)
        {
        }

        public TelnetClientConnectionEventArgs(bool connected) : base(connected)
        {
        }
    }
}
