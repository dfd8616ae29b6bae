/*
 * Password status per user, filled in by the user management service's password info calls, singly
 * or as an array.
 */
using Arp.Base.Rsc.Commons;
using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Um.Services.Internal
{
    public enum UserPasswordState
    {
        /// <summary>
        /// None is zero, so a default-constructed UserPasswordInfo reports this state.
        /// </summary>
        None,
        Valid,
        Expired,
        WarnAboutExpiration
    }

    [WbmAttribute]
    public struct UserPasswordInfo
    {
        public UserPasswordState PasswordState;

        public long TimeToExpire;

        [MaxStringSize(64)]
        public string Username;

        public bool IsDefaultPassword;
    }
}
