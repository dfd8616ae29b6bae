using System.Net;

namespace Zallevia.Smi.Net
{
    /// <summary>
    ///     The manager for a byte based TCP connection.
    ///     <example>
    ///     Connection to a device using buffer based communication:
    ///     <code>
    ///         var manager = new SmiRawTcpConnectionManager();
    ///         var address = new IPAddress(myDeviceAddress);
    ///         await manager.ConnectAsync(address);
    ///     </code>
    /// </example>
    /// </summary>
    public class SmiRawTcpConnectionManager : SmiTcpConnectionManager<SmiRawConnection, byte[]>
    {
        /// <summary>
        /// Creates a new <see cref="SmiRawTcpClient"/> instance.
        /// </summary>
        /// <returns>A new <see cref="SmiRawTcpClient"/> instance.</returns>
        protected override SmiTcpClient<byte[]> CreateClient()
        {
            // Each connection gets its own new client with the default response timeout.
            return new SmiRawTcpClient();
        }

        /// <summary>
        /// Creates instances of <see cref="SmiRawConnection"/> to manage the underlying
        /// TCP connection for communication on the specified <paramref name="address"/>.
        /// </summary>
        /// <param name="address">IP Address</param>
        /// <param name="client"><see cref="SmiClient{TFrame}"/> instance used to communicate with the device.</param>
        /// <returns>Connection object</returns>
        protected override SmiRawConnection CreateConnection(IPAddress address, SmiClient<byte[]> client)
        {
            // The address is not used; the connection only needs the client and the manager's
            // disconnect callback.
            return new SmiRawConnection(DisconnectAsync, client);

        }
    }
}
