using System.Security;
using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// Service for setting the default and used password.
    /// </summary>
    [RscService("Arp")]
    [Secure]
    [WbmAttribute]
    public interface IDefaultPasswordService
    {
        /// <summary>
        /// Sets the default admin password in its default file and as the current admin password if it is the default admin password.
        /// </summary>
        /// <param name="newPassword">The default admin password.</param>
        [RscMethod(1)]
        bool SetDefaultAdminPassword([MaxStringSize(128)] SecureString newPassword);
    }
}
