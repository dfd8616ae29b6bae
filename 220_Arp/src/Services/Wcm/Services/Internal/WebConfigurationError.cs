/*
 * Pairs a numeric error code with a message of size 256; every IWebConfigurationService method
 * returns one.
 */
namespace Arp.Services.Wcm.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    public struct WebConfigurationError
    {
        public WebConfigurationErrorCode errorCode;
        [MaxStringSize(256)]
        public string errorMessage;
    }

    /// <summary>
    /// None is 0, so a default WebConfigurationError has errorCode None and a null errorMessage;
    /// the other codes run from 1 to 15 without gaps.
    /// </summary>
    public enum WebConfigurationErrorCode : int
    {
        None = 0,
        Unknown = 1,
        IdentityStoreCreateError = 2,
        IdentityStoreLoadError = 3,
        IdentityStoreNotFound = 4,
        IdentityStoreNotLoaded = 5,
        CertificateCreateError = 6,
        CertificateNotFound = 7,
        CertificateKeyNotFound = 8,
        IoError = 9,
        Unavailable = 10,
        ConfigSaveError = 11,
        ConfigLoadError = 12,
        NginxConfigLoadError = 13,
        CertificateAndKeyMissmatch = 14,
        InvalidInput = 15
    }
}
