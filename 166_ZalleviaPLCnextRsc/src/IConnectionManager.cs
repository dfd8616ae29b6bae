using System.Net;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.PLCnext.Rsc
{
    /// <summary>
    /// A session is reused when address, port and user name all match; a wrong password on a live
    /// session throws ConnectionException.
    /// </summary>
    public interface IConnectionManager
    {
        /// <summary>
        /// Opens a connection to the device at the given address and port, reusing an existing session if possible
        /// </summary>
        /// <param name="userName">The user name</param>
        /// <param name="password">The password</param>
        /// <param name="address">The IP address of the device</param>
        /// <param name="port">The port number</param>
        /// <param name="ct">Optional cancellation token.</param>
        Task<IConnection> ConnectAsync(string userName, SecureString password, IPAddress address, int port, CancellationToken ct = default(CancellationToken));

        /// <summary>
        /// Disconnects the given connection
        /// </summary>
        /// <param name="connection">The connection to close</param>
        /// <param name="ct">Optional cancellation token.</param>
        Task DisconnectAsync(IConnection connection, CancellationToken ct = default(CancellationToken));
    }
}
