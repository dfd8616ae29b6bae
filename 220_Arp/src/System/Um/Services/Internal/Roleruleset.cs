using Arp.Base.Rsc.Commons;
using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// All rules to be applied for a specific user.
    /// </summary>
    [WbmAttribute]
    public struct Roleruleset
    {
        /// <summary>
        /// The name of the roleruleset.
        /// </summary>
        [MaxStringSize(128)]
        public string Rulesetname;
        
        /// <summary>
        /// All password relevant policies
        /// </summary>
        public PasswordPolicyParameter PasswordPolicy;

        /// <summary>
        /// All expiration polices
        /// </summary>
        public ExpirationPolicyParameter ExpirationPolicy;
    }
}
