using Arp.Base.Rsc.Commons;
using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// Release strategy of an user after it was locked on an expired password.
    /// </summary>
    [WbmAttribute]
    public struct ExpirationPolicyParameter
    {
        /// <summary>
        /// Is the Expirationpolicy active?
        /// </summary>
        public bool PolicyActive;

        /// <summary>
        /// Will a user be locked when his password expires.
        /// </summary>
        public bool LockUserActive;

        /// <summary>
        /// Days until password expires.
        /// </summary>
        public uint DaysToExpiration;

        /// <summary>
        /// Days until a warning is shown that the password expires.
        /// </summary>
        public uint DaysToWarning;
    }
}
