using System.Security;
using Arp.Base.Rsc.Commons;
using Arp.Base.Rsc.Commons.Services;
using Syritia.CommonRemoting.Security;

// ReSharper disable once CheckNamespace
namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// Most methods report only success or failure; GetLastError returns the detail text and clears
    /// it once it has been read.
    /// </summary>
    [RscService("Arp")]
    [WbmAttribute]
    public interface IUserManagementService
    {
        /// <summary>
        /// Creates a new user account in the user accounts file with the specified username.
        /// The specified password is hashed before it is written to the user accounts file.
        /// If the new user account contains one of the specified roles, then these users are also added to the corresponding role file.
        /// </summary>
        /// <param name="username">The username of the new user account.</param>
        /// <param name="password">The password of the new user account..</param>
        [RscMethod(1)]
        bool AddUser([MaxStringSize(64)] string username, [MaxStringSize(128)] SecureString password);

        /// <summary>
        /// Removes a specified user account from the user accounts file to deactivate it.
        /// </summary>
        /// <param name="username">The username of the user account to be removed.</param>
        [RscMethod(2)]
        bool RemoveUser([MaxStringSize(64)] string username);

        /// <summary>
        /// Assigns the specified user to a specified role at the user accounts file.
        /// </summary>
        /// <param name="username">The username of the user account to be assigned to a role.</param>
        /// <param name="rolename">The name of the role the user shall be assigned to.</param>
        [RscMethod(3)]
        bool AssignRoleToUser([MaxStringSize(64)] string username, [MaxStringSize(64)] string rolename);

        /// <summary>
        /// Unassigns the specified user from a specified role at the user account file.
        /// </summary>
        /// <param name="username">The username of the user account to be unassigned from a role.</param>
        /// <param name="rolename">The name of the role the user shall be unassigned from.</param>
        [RscMethod(4)]
        bool UnassignRoleToUser([MaxStringSize(64)] string username, [MaxStringSize(64)] string rolename);

        /// <summary>
        /// Sets a new password for the specified user account at the user accounts file.
        /// </summary>
        /// <param name="username">The username of the user account.</param>
        /// <param name="newPassword">The new password for the user account.</param>
        [RscMethod(5)]
        bool SetUserPassword([MaxStringSize(64)] string username, [MaxStringSize(128)] SecureString newPassword);

        /// <summary>
        /// Changes the password of the specified user account.
        /// - this works for the password file and database.
        /// </summary>
        /// <param name="username">The username of the user account where the password shall be changed.</param>
        /// <param name="oldPassword">The password of the user account that will be changed.</param>
        /// <param name="newPassword">The new password for the user account.</param>
        [RscMethod(6)]
        bool ChangeUserPassword([MaxStringSize(64)] string username, [MaxStringSize(128)] SecureString oldPassword, [MaxStringSize(128)] SecureString newPassword);

        /// <summary>
        /// Checks whether the authentication must be done on this host
        /// </summary>
        /// <returns>True, if authentication is necessary/false, if not.</returns>
        [RscMethod(7)]
        bool IsUserAuthenticationRequired();

        /// <summary>
        /// Sets the authentication requirement.
        /// </summary>
        /// <param name="userAthenticationEnabled">True, if authentication is necessary/false, if not.</param>
        /// <returns>True, if it failes, else false.</returns>
        [RscMethod(8)]
        bool SetAuthenticationRequiredState(bool userAthenticationEnabled);

        /// <summary>
        /// Checks whether the authentication mode may be dactivated on this host
        /// </summary>
        /// <returns>True, if authentication dactivable/false, if not.</returns>
        [RscMethod(9)]
        bool IsAuthenticationDeactivatable();

        /// <summary>
        /// Returns a full list of all known users.
        /// </summary>
        [RscMethod(10)]
        [return: MaxStringSize(64)]
        string[] ListUsers();

        /// <summary>
        /// Returns a full list of all known roles.
        /// </summary>
        [RscMethod(11)]
        [return: MaxStringSize(64)]
        string[] ListRoles();

        /// <summary>
        /// Returns a full list of all roles that the given user is assigned to.
        /// </summary>
        /// <param name="username">Name of the user account to query.</param>
        [RscMethod(12)]
        [return: MaxStringSize(64)]
        string[] ListUserRoles([MaxStringSize(64)] string username);

        /// <summary>
        /// Sets the roles that the given user is assigned to.
        /// </summary>
        /// <param name="username">Name of the user account to change.</param>
        [RscMethod(13)]
        bool SetUserRoles([MaxStringSize(64)] string username, [MaxStringSize(64)] string[] roles);

        /// <summary>
        /// Gets called to get the last used error string, obtaining this literal clears the last used error literal.
		/// It is not recommended to use this literal for error detection, because this may differ from the ErrorCode 
		/// return values of database queries.
        /// </summary>
        /// <returns>The last error literal.</returns>
        [RscMethod(14)]
        [return: MaxStringSize(64)]
        string GetLastError();

        /// <summary>
        /// Tries to lock the User.
        /// </summary>
        /// <param name="username">Name of User that will locked.</param>
        [RscMethod(15)]
        bool LockUser([MaxStringSize(64)] string username);

        /// <summary>
        /// Tries to unlock the User.
        /// </summary>
        /// <param name="username">Name of User that will be unlocked.</param>
        [RscMethod(16)]
        bool UnlockUser([MaxStringSize(64)] string username);

        /// <summary>
        /// Tries to find out if a User has admin ruleset assigned.
        /// </summary>
        /// <param name="username">Name of User that will be checked.</param>
        [RscMethod(17)]
        bool HasUserAdminRulesetAssigned([MaxStringSize(64)] string username);

        /// <summary>
        /// Changes ruleset for the given user.
        /// </summary>
        /// <param name="username">Name of User that will be changed.</param>
        /// <param name="applyAdminRuleset">Apply admin ruleset or default one.</param>
        [RscMethod(18)]
        bool AssignRulesetToUser([MaxStringSize(64)] string username, bool applyAdminRuleset);

        /// <summary>
        /// Returns user password information for current session.
        /// </summary>
        [RscMethod(19)]
        bool GetPasswordInfoByToken(
            SecurityToken securityToken,
            out UserPasswordInfo passwordInfo);

        /// <summary>
        /// Returns user password information.
        /// </summary>
        [RscMethod(20)]
        bool ListAllUsersPasswordsInfo(out UserPasswordInfo[] usersPasswordsInfo);

    }
}
