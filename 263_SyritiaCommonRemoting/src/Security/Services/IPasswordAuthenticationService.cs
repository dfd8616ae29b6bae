using System.Security;
using Arp.Base.Rsc.Commons.Services;

namespace Syritia.CommonRemoting.Security.Services
{
    /// <summary>
    /// Arp.System.Rsc.ServiceManager asks the provider "Security" for it on connect. Opens a
    /// session for a user of the controller: the token it hands back is what the client then sends
    /// with its calls (Authenticate), the timeout is the session's lifetime in milliseconds.
    /// </summary>
    [RscService("Security")]
    public interface IPasswordAuthenticationService
    {
        [RscMethod(1)]
        AuthenticationError CreateSession(string userName, SecureString password, ref SecurityToken securityToken, ref int timeout);
    }

    /// <summary>
    /// Outcome of <see cref="IPasswordAuthenticationService.CreateSession"/>. The names are the ones
    /// the callers read (the device services match "InvalidCredentials" and "SessionLimitReached" in
    /// the error text); the numbers are chosen because no file names them.
    /// </summary>
    public enum AuthenticationError
    {
        None = 0,
        InvalidCredentials = 1,
        SessionLimitReached = 2,
    }
}
