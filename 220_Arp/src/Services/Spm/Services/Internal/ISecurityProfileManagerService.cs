using Arp.Base.Rsc.Commons.Services;
using System.Security.Authentication;
using System.Security.Principal;

namespace Arp.Services.Spm.Services.Internal
{
    /// <summary>
    /// Service for managing of security profiles.
    /// </summary>
    /// <copydoc select="//SecureAttribute/Remarks"/>
    [RscService("Arp")]
    [Secure]
    [Wbm]
    public interface ISecurityProfileManagerService
    {
        /// <summary>
        /// Gets the current status of the security profile (Activated, Deactivated or inbetween a state transition).
        /// And maybe an occured error.
        /// </summary>
        /// <param name="error">The last occured error, if any has occured.</param>
        /// <returns>The current state of the security profile.</returns>
        [RscMethod(1)]
        SecurityProfileStatus GetSecurityProfileStatus(out SecurityProfileError error);

        /// <summary>
        /// Sets the status of the security profile to Activated or Deactivated.
        /// </summary>
        /// <param name="activationStatus">The new activation status.</param>
        /// <returns>If command execution was successful.</returns>
        [RscMethod(2)]
        SecurityProfileError SetSecurityProfileStatus(SecurityProfileStatus activationStatus);

        /// <summary>
        /// Checks if the licensing state for the security profile is valid.
        /// </summary>
        /// <returns>True if security profile license is valid.</returns>
        [RscMethod(3)]
        bool IsSecurityProfileLicenseValid();
    }
}
