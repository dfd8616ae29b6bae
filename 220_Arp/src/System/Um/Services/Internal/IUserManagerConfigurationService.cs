using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// Service for Configuration of the user management
    /// </summary>
    [RscService("Arp")]
    [Secure]
    [WbmAttribute]
    public interface IUserManagerConfigurationService
    {
        /// <summary>
        /// Enables or Disables the use of LDAP.
        /// </summary>
        /// <param name="enabled">Indicates if LDAP shall be used or not.</param>
        [RscMethod(1)]
        UserManagerConfigError SetLdapConfigurationEnabled(bool enabled);

        /// <summary>
        /// Query if LDAP is in use by configurator.
        /// </summary>
        [RscMethod(2)]
        bool IsLdapConfigurationEnabled();

        /// <summary>
        /// Adds LDAP configuration file for configurator.
        /// </summary>
        /// <param name="configFilePath">Path to LDAP configuration file.</param>
        /// <param name="overwrite">Is the LDAP config allowed to be overwritten.</param>
        [RscMethod(3)]
        UserManagerConfigError SetLdapConfiguration([MaxStringSize(256)] string configFilePath, bool overwrite);

        /// <summary>
        /// Retrieves LDAP configuration file for configurator.
        /// </summary>
        /// <param name="configFilePath">Path to LDAP configuration file.</param>
        [RscMethod(4)]
        UserManagerConfigError GetLdapConfiguration([MaxStringSize(256)] out string configFilePath);

        /// <summary>
        /// Retrieves currently active default rule set.
        /// </summary>
        /// <param name="currentDefault">Out-param with currently active default rule set.</param>
        [RscMethod(5)]
        UserManagerConfigError GetActiveDefaultRoleruleset(out Roleruleset currentDefault);

        /// <summary>
        /// Retrieves currently active admin rule set.
        /// </summary>
        /// <param name="currentDefault">Out-param with currently active admin rule set.</param>
        [RscMethod(6)]
        UserManagerConfigError GetActiveAdminRoleruleset(out Roleruleset currentDefault);

        /// <summary>
        /// Sets a new default rule set to be used. Does in-RAM checks of new parameters. Will not overwrite file-based set without user confirmation. To be confirmed by the best-effort approach of the user manager component.
        /// </summary>
        /// <param name="newRuleset">The new default rule set.</param>
        [RscMethod(7)]
        UserManagerConfigError SetActiveDefaultRoleruleset(Roleruleset newRuleset);

        /// <summary>
        /// Sets a new admin rule set to be used. Does in-RAM checks of new parameters. Will not overwrite file-based set without user confirmation. To be confirmed by the best-effort approach of the user manager component.
        /// </summary>
        /// <param name="newRuleset">The new admin rule set.</param>
        [RscMethod(8)]
        UserManagerConfigError SetActiveAdminRoleruleset(Roleruleset newRuleset);

        /// <summary>
        /// Sets a new set of strings which cannot be used as password. Does in-RAM checks of new parameters. Will not overwrite file-based set without user confirmation. To be confirmed by the best-effort approach of the user manager component.
        /// </summary>
        /// <param name="newBlocklist">The new blocklist.</param>
        [RscMethod(9)]
        UserManagerConfigError SetActiveBlocklist([MaxStringSize(128)] string[] newBlocklist);

        /// <summary>
        /// Retrieves currently active set of strings which cannot be used as password.
        /// </summary>
        /// <param name="currentBlocklist">Out-param with currently active blocklist.</param>
        [RscMethod(10)]
        UserManagerConfigError GetActiveBlocklist([MaxStringSize(128)] out string[] currentBlocklist);

        /// <summary>
        /// Sets the new session policy parameters. Does in-RAM checks of new parameters. Will not overwrite file-based set without user confirmation. To be confirmed by the best-effort approach of the user manager component.
        /// </summary>
        /// <param name="newPolicy">The new session policy parameters.</param>
        [RscMethod(11)]
        UserManagerConfigError SetActiveSessionPolicy(SessionPolicyParameter newPolicy);

        /// <summary>
        /// Retrieves the new session policy parameters.
        /// </summary>
        ///  <param name="currentPolicy">Out-param with currently active policy.</param>
        [RscMethod(12)]
        UserManagerConfigError GetActiveSessionPolicy(out SessionPolicyParameter currentPolicy);
    }
}
