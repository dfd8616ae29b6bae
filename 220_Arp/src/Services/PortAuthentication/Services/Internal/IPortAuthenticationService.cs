/*
 * Declares an interface that configures and queries port authentication per network interface,
 * using EapConfig as the settings record and ErrorCode as the return value of every method. Each
 * method names the interface by a string of at most 128 characters, and any other result comes
 * back through out parameters.
 */
using Arp.Base.Rsc.Commons.Services;
using System.Security;

namespace Arp.Services.PortAuthentication.Services.Internal
{
    public struct EapConfig
    {
        public bool Enable;
        public bool IsDebug;
        [MaxStringSize(128)]
        public string Method;
        [MaxStringSize(128)]
        public string Phase2Method;
        [MaxStringSize(128)]
        public string Username;
        /// <summary>
        /// Unlike the other text fields, Password is a SecureString, yet it carries the same
        /// 128-character limit.
        /// </summary>
        [MaxStringSize(128)]
        public SecureString Password;
        public bool ValidateServerCert;
        [MaxStringSize(128)]
        public string TrustStoreName;
        [MaxStringSize(128)]
        public string IdentityStoreName;
        [MaxStringSize(128)]
        public string AnonymousIdentity;
    }

    /// <summary>
    /// The enum is backed by byte, so every member must stay within 0 to 255.
    /// </summary>
    public enum ErrorCode: byte
    {
        None = 0,
        NoSuchInterface = 1,
        SupplicantNotRunning = 2,
        InvalidConfig = 3
    }

    [RscService("Arp")]
    public interface IPortAuthenticationService
    {
        [RscMethod(1)]
        ErrorCode Configure([MaxStringSize(128)] string iface, EapConfig config,
            bool apply);

        [RscMethod(2)]
        ErrorCode ApplyConfig([MaxStringSize(128)] string iface);

        [RscMethod(3)]
        ErrorCode GetConfig([MaxStringSize(128)] string iface, out EapConfig config);

        [RscMethod(4)]
        ErrorCode IsSupplicantStarted([MaxStringSize(128)] string iface, out bool isRunning);

        /// <summary>
        /// The status text may be up to 2048 characters, the largest string limit in this file.
        /// </summary>
        [RscMethod(5)]
        ErrorCode GetEapStatus([MaxStringSize(128)] string iface,
            bool verbose, [MaxStringSize(2048)] out string status);
    }

}
