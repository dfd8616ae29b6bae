/*
 * Declares the firewall management remote interface and the value types it exchanges, where a Rule
 * bundles its table, chain, interface, match list and terminal action and travels whole through
 * AddRule, ModifyRule, SetChainRules and ListRules. The seventeen methods carry distinct RscMethod
 * numbers from 1 to 17. Methods that hand back rule or name arrays report their FwConfigError
 * through an out parameter, and the rest return it directly. Table and chain names are capped at
 * 128 characters in every call and field that takes them.
 */
using Arp.Base.Rsc.Commons.Services;
namespace Arp.Services.Fwm.Services.Internal
{
    [RscService("Arp")]
    [Secure]
    [Wbm]
    public interface IFirewallManagementService
    {
        [RscMethod(1)]
        FwConfigError SetFirewallStatus(FirewallRunStatus runStatus, FirewallActivationStatus activationStatus);

        [RscMethod(2)]
        FwConfigError GetFirewallStatus(out FirewallRunStatus runStatus, out FirewallActivationStatus activationStatus);

        [RscMethod(3)]
        FwConfigError AddRule(Rule fwRule);

        /// <summary>
        /// A rule is addressed by the table name, the chain name and the integer nr together.
        /// </summary>
        [RscMethod(4)]
        FwConfigError RemoveRule([MaxStringSize(128)] string tableName, [MaxStringSize(128)] string chainName, int nr);

        /// <summary>
        /// There are no table or chain arguments here, so the only table and chain values available
        /// are the Table and Chain fields of fwRule, alongside nr.
        /// </summary>
        [RscMethod(5)]
        FwConfigError ModifyRule(int nr, Rule fwRule);

        [RscMethod(6)]
        Rule[] ListRules([MaxStringSize(128)] string tableName, [MaxStringSize(128)] string chainName, out FwConfigError configError);

        [RscMethod(7)]
        FwConfigError AddChain([MaxStringSize(128)] string tableName, [MaxStringSize(128)] string chainName, int hook);

        [RscMethod(8)]
        FwConfigError RemoveChain([MaxStringSize(128)] string tableName, [MaxStringSize(128)] string chainName);

        /// <summary>
        /// Returns an array of FwConfigError rather than a single code, and each Rule also has its
        /// own ConfigError field.
        /// </summary>
        [RscMethod(9)]
        FwConfigError[] SetChainRules([MaxStringSize(128)] string tableName, [MaxStringSize(128)] string chainName, Rule[] fwRules);

        [RscMethod(10)]
        FwConfigError FlushChain([MaxStringSize(128)] string tableName, [MaxStringSize(128)] string chainName);

        [RscMethod(11)]
        [return: MaxStringSize(128)]
        string[] ListChains([MaxStringSize(128)] string tableName, out FwConfigError configError);

        [RscMethod(12)]
        [return: MaxStringSize(128)]
        string[] ListTables(out FwConfigError configError);

        [RscMethod(13)]
        FwConfigError ListActiveFwTables(
			[MaxStringSize(128)] out string[] tablesNames,
            [MaxStringSize(128)] out string[] tablesFamilies,
			[MaxStringSize(0)]   out string[] tablesContent);

        [RscMethod(14)]
        [return: MaxStringSize(128)]
        string[] ListUndefinedActiveTables(out FwConfigError configError);

        [RscMethod(15)]
        [return: MaxStringSize(128)]
        string[] ListEthernetInterfaces(out FwConfigError configError);

        [RscMethod(16)]
        FwConfigError SyncFirewallConfigs([MaxStringSize(128)] out string statusString);

        [RscMethod(17)]
        FwConfigError ResetFaultyConfigs([MaxStringSize(128)] string tableName);
    }

    [Wbm]
    public struct Rule
    {
        public int Family;
        [MaxStringSize(128)]
        public string Chain;
        [MaxStringSize(128)]
        public string Table;
        [MaxStringSize(64)]
        public string Iface;
        public RuleMatch[] Matches;
        public TerminalRuleAction TerminalAction;
        [MaxStringSize(128)]
        public string Comment;
        public FwConfigError ConfigError;
    }

    [Wbm]
    public struct RuleMatch
    {
        public RuleMatchId MatchId;
        [MaxStringSize(64)]
        public string Keyword;
        [MaxStringSize(128)]
        public string Value;
    }
    /// <summary>
    /// The values are explicit and not contiguous, since 3, 7, 10, 11 and 14 are unused, so a
    /// member's value cannot be derived from its position; Undefined sits apart at 255.
    /// </summary>
    public enum RuleMatchId
    {
        None = 0,
        Ip = 1,
        Ipv6 = 2,
        Tcp = 4,
        Udp = 5,
        UdpLite = 6,
        Ether = 8,
        Vlan = 9,
        Icmp = 12,
        Icmpv6 = 13,
        Ct = 15,
        Iif = 16,
        Oif = 17,
        IifName = 18,
        Undefined = 255
    }

    [Wbm]
    public struct TerminalRuleAction
    {
        public TerminalStatement Statement;
        [MaxStringSize(128)]
        public string Value;
    }
    /// <summary>
    /// Values 0 through 8 are contiguous and Undefined is set apart at 255; None is 0, so a
    /// default-initialized TerminalRuleAction has Statement None and a null Value.
    /// </summary>
    public enum TerminalStatement
    {
        None = 0,
        Accept = 1,
        Drop = 2,
        Reject = 3,
        Queue = 4,
        Continue = 5,
        Return = 6,
        Jump = 7,
        Goto = 8,
        Undefined = 255
    }
}
