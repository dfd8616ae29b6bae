using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.Syslog.Services.Internal
{
    /// <summary>
    /// Define a destination server.
    /// All logging messages which match the subsequent regulations are forwarded there.
    /// </summary>
    /// <copydoc select="//WbmAttribute/Remarks"/>
    [Wbm]
    public struct ServerDestination
    {
        /// <summary>
        /// IP address or host name of target.
        /// </summary>
        [MaxStringSizeAttribute(128)]
        public string Hostname;

        /// <summary>
        /// Transport protocol to use, to transmit (RFC_3164:udp or RFC_5424:tls).
        /// </summary>
        [MaxStringSizeAttribute(128)]
        public string Protocol;

        /// <summary>
        /// Port number to use (unsecured connections, typically 514, for RFC_5424 transmission 6514).
        /// </summary>
        public ushort Port;

        /// <summary>
        /// Tag name of the certificate for the token exchange in case of tls mode.
        /// </summary>
        [MaxStringSizeAttribute(128)]
        public string TrustStoreName;

        /// <summary>
        /// List of service levels to send, empty to send all (check protocol definition).
        /// </summary>
        public FacilityType[] Facilitis;

        /// <summary>
        /// Minimum severity level, ignore all messages with lower level.
        /// </summary>
        public SeverityLevel Severity;
    }
}
