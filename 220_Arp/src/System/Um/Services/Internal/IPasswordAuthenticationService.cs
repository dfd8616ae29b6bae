using System.Security;
using Arp.Base.Rsc.Commons.Services;
using Arp.Base.Rsc.Commons.Services.Com;
using Syritia.CommonRemoting.Security;

namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// Service for creating/destroying/prolonging authenticated sessions via username & password.
    /// </summary>
    [RscService("Arp")]
    public interface IPasswordAuthenticationService
    {
        /// <summary>
        /// Tries to create and open an authenticated session using a username & password.
        /// </summary>
        /// <param name="userName">The users's name.</param>
        /// <param name="password">The user's password.</param>
        /// <param name="securityToken">Out-parameter containing the token for the created authenticated session.</param>
        /// <param name="penaltyDelayMillis">Security measure against password-fishing: This method will block at least for the amount of milliseconds in the parameter. Do not rely too much on this for realtime-guarantees!</param>
        /// <param name="initialTimeOutMillis">Out-parameter containing the time, after which the session will automatically timeout.</param>
        /// <param name="channelInformation"><see cref="ChannelInformation"/></param>
        [RscMethod(1)]
        AuthenticationError CreateSession(
            [MaxStringSize(64)] string userName,
            [MaxStringSize(128)] SecureString password,
            ChannelInformation channelInformation,
            out uint securityToken,
            out uint penaltyDelayMillis,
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

        /// <summary>
        /// Tries to create and open an unauthenticated session.
        /// </summary>
        /// <param name="channelInformation"><see cref="ChannelInformation"/></param>
        /// <param name="securityToken">Out-parameter containing the token for the created authenticated session.</param>
        /// <param name="penaltyDelayMillis">Out-parameter containing the optional penalty delay that was needed to create this unauthenticated session. This will be 0 in the current User Management implementation.</param>
        /// <param name="initialTimeOutMillis">Out-parameter containing the time, after which the session will automatically timeout.</param>
        [RscMethod(4)]
        AuthenticationError CreateUnauthenticatedSession(
            ChannelInformation channelInformation,
            out uint securityToken,
            out uint penaltyDelayMillis,
            out uint initialTimeOutMillis);

        /// <summary>
        /// Tries to create and open an authenticated session using a username & password.
        /// </summary>
        /// <param name="userName">The users's name.</param>
        /// <param name="password">The user's password.</param>
        /// <param name="channelInformation"><see cref="ChannelInformation"/></param>
        /// <param name="securityToken">Out-parameter containing the token for the created authenticated session.</param>
        /// <param name="penaltyDelayMillis">Security measure against password-fishing: This method will block at least for the amount of milliseconds in the parameter. Do not rely too much on this for realtime-guarantees!</param>
        /// <param name="initialTimeOutMillis">Out-parameter containing the time, after which the session will automatically timeout.</param>
        [RscMethod(5)]
        AuthenticationError CreateSessionWithInitalExtensionProperties(
            [MaxStringSize(64)] string userName,
            [MaxStringSize(128)] SecureString password,
            ChannelInformation channelInformation,
            SessionProperty[] extensionProperties,
            out SecurityToken securityToken,
            out uint penaltyDelayMillis,
            out uint initialTimeOutMillis);
    }
}
