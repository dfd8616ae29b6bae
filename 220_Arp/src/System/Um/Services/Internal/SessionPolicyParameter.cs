using Arp.Base.Rsc.Commons;
using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// Describes a policy for console sessions.
    /// </summary>
    [WbmAttribute]
    public struct SessionPolicyParameter
    {
        /// <summary>
        /// The duration of the first session timeout.
        /// </summary>
        public uint TimeoutInitialSeconds;

        /// <summary>
        /// Communication engines have to increment the timeout per message.
        /// </summary>
        public uint TimeoutIncrementSeconds;
        
        /// <summary>
        /// Timeout is cut down if the incremented timeout would exceed this active time.
        /// </summary>
        public uint TimeoutMaximumSeconds;

        /// <summary>
        /// This amount has to be equal or greater 1.
        /// </summary>
        public uint MaxConcurrentSessionsCount;

        /// <summary>
        /// This value can detect permanent logins to avoid them. The unit of measurement is minuts.
        /// </summary>
        public uint MaxSessionTimeMinutes;

        /// <summary>
        /// If true, sessions with timeout can be opened with admin account that assigned st least 1 role.
        /// </summary>
        public bool IssueTimeoutToAdminUsers;        
    }
}
