using Arp.Base.Rsc.Commons.Services;

// ReSharper disable once CheckNamespace
namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// Security tokens are plain uint session handles, so a closed or expired token yields false or
    /// an empty role list.
    /// </summary>
    [RscService("Arp")]
    public interface IAuthorizationService
    {
        /// <summary>
        /// Checks the permission of a session for a specified operation on a specified object.
        /// </summary>
        /// <param name="objectName">The object that shall be checked for a permission. This includes RSC-services and WBM pages.</param>
        /// <param name="operation"><see cref="Operation"/>The operation on the selected object that shall be checked for a permission by this session.</param>
        /// <param name="securityToken">Security toke of the session.</param>
        /// <returns>Returns whether the session has permission or not.</returns>
        [RscMethod(1)]
        bool SessionHasPermissionOnObject([MaxStringSize(512)] string objectName, Operation operation, uint securityToken);

        /// <summary>
        /// Returns the roles that are active for a specified session.
        /// </summary>
        /// <param name="securityToken">Security toke of the session.</param>
        /// <returns>Array containing the role for the specified session.</returns>
        [RscMethod(2)]
        [return: MaxStringSize(128)]
        string[] GetActiveRolesInSession(uint securityToken);

        /// <summary>
        /// Returns the state of the session.
        /// </summary>
        /// <returns>Whether a session specified by its security token is active or not.</returns>
        /// <param name="securityToken">Token of the session.</param>
        [RscMethod(3)]
        bool IsSessionActive(uint securityToken);
    }
}
