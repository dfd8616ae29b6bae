using Arp.Base.Rsc.Commons.Services;
using Arp.Base.Rsc.Commons.Services.Com;

namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// Service for creating/destroying/prolonging authenticated sessions via SSL client certificate.
    /// </summary>
    [RscService("Arp")]
    public interface ICertificateAuthenticationService
    {
        /// <summary>
        /// Tries to create and open an authenticated session using a certificate with a given SSL trust-store and certificate mapping.
        /// </summary>
        /// <param name="userCert">The user certificate of the certificate chain.</param>
        /// <param name="additionalCertificates">The additional certificate chain to verify the certificate with.</param>
        /// <param name="channelInformation"><see cref="ChannelInformation"/></param>
        /// <param name="trustStoreName">The name of trust-storage istance that defines the certificates that are trusted.</param>
        /// <param name="certificateMappingName">The name of the certificate mapping that shall be applied.</param>
        /// <param name="securityToken">Out-parameter containing the token for the created authenticated session.</param>
        /// <param name="initialTimeOutMillis">Out-parameter containing the time, after which the session will automatically timeout.</param>
        [RscMethod(1)]
        AuthenticationError CreateSession(
            Certificate userCert,
            Certificate[] additionalCertificates,
            ChannelInformation channelInformation,
            [MaxStringSize(64)] string trustStoreName,
            [MaxStringSize(64)] string certificateMappingName,
            out uint securityToken,
            out uint initialTimeOutMillis);

        /// <summary>
        /// Notifies the authentication service of a proof of life on a session.
        /// </summary>
        /// <param name="securityToken">Token for identifying the authenticated session.</param>
        /// <param name="newTimeOutMillis">Out-parameter containing the new timeout-time of the session.</param>
        [RscMethod(2)]
        void ProlongSession(
            uint securityToken,
            out uint newTimeOutMillis);

        /// <summary>
        /// Closes the authenticated session with the specified token.
        /// </summary>
        /// <param name="securityToken">Security token of the authenticated session.</param>
        [RscMethod(3)]
        void CloseSession(uint securityToken);
    }
}
