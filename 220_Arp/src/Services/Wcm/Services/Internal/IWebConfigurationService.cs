/*
 * Declares the remote operations for reading and changing HTTPS certificate and TLS settings. Each
 * method returns a WebConfigurationError and hands data back through out parameters, so a caller
 * checks the returned code before using the outputs. Identity store names, TLS version strings and
 * cipher suite set ids all carry a size of 64.
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.Wcm.Services.Internal
{
    [WbmAttribute]
    [RscService("Arp")]
    [Secure]
    public interface IWebConfigurationService
    {
        [RscMethod(1)]
        WebConfigurationError GetHttpsCertificateIdentityStoreConfigs(
            [MaxStringSize(64)]out string selfsignedIdentityStoreName,
            [MaxStringSize(64)]out string httpsCertIdentityStoreName,
            [MaxStringSize(64)]out string givenHttpsCertIdentityStoreName);

        /// <summary>
        /// restartNginx defaults to true, so callers that omit it pass true.
        /// </summary>
        [RscMethod(2)]
        WebConfigurationError SetHttpsCertificateIdentityStore(
            [MaxStringSize(64)]string identityStore,
            bool restartNginx = true);

        /// <summary>
        /// The same CertificateInfo struct is passed in here and returned through the out parameter
        /// of GetSelfSignedCertificateConfig.
        /// </summary>
        [RscMethod(3)]
        WebConfigurationError RegenerateSelfSignedCertificate(CertificateInfo certificateInfo);

        [RscMethod(4)]
        WebConfigurationError GetSelfSignedCertificateConfig(
            out CertificateInfo certificateInfo);

        /// <summary>
        /// The cipherSuitesSets listed here have 64-size identifiers, matching the 64-size
        /// cipherSuitesSetId that method 6 returns and method 7 accepts.
        /// </summary>
        [RscMethod(5)]
        WebConfigurationError GetNginxPredefinedHttpsTlsConfig(
            [MaxStringSize(64)]out string[] tlsVersions,
            out CipherSuitesSetInfo[] cipherSuitesSets);

        [RscMethod(6)]
        WebConfigurationError GetNginxHttpsTlsConfig(
            [MaxStringSize(64)]out string[] tlsVersions,
            [MaxStringSize(64)]out string cipherSuitesSetId);

        [RscMethod(7)]
        WebConfigurationError SetNginxHttpsTlsConfig(
            [MaxStringSize(64)]string[] tlsVersions,
            [MaxStringSize(64)]string cipherSuitesSetId,
            bool restartNginx = true);
    }
}
