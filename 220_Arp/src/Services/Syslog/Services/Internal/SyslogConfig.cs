using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.Syslog.Services.Internal
{
    /// <summary>
    /// Contains syslog configuration.
    /// </summary>
    /// <copydoc select="//WbmAttribute/Remarks"/>
    [Wbm]
    public struct SyslogConfig
    {
        /// <summary>
        /// State of the syslog configuration.
        /// </summary>
        public bool Activated;

        /// <summary>
        /// Contains all configurated destinations.
        /// </summary>
        public ServerDestination[] ServerDestinations;
    }
}
