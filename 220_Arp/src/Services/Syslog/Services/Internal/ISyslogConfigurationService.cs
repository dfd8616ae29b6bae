using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.Syslog.Services.Internal
{
    /// <summary>
    /// Configuration of the syslog service.
    /// </summary>
    /// <copydoc select="//SecureAttribute/Remarks"/>
    [RscService("Arp")]
    [Secure]
    [Wbm]
    public interface ISyslogConfigurationService
    {
        /// <summary>
        /// Gets the syslog configuration.
        /// </summary>
        /// <param name="syslogConfig">The configuration parameter.</param>
        /// <returns>Returns ErrorCode.NONE in case of success.</returns>
        [RscMethod(1)]
        ErrorCode GetConfig(out SyslogConfig syslogConfig);

        /// <summary>
        /// Sets the syslog configuration.
        /// </summary>
        /// <param name="syslogConfig">The configuration to apply.</param>
        /// <returns>Returns ErrorCode.NONE in case of success.</returns>
        [RscMethod(2)]
        ErrorCode ApplyConfig(SyslogConfig syslogConfig);
    }
}
