using System.Net;
using Zallevia.Smi.Frame;

namespace Zallevia.Smi.Net
{
    /// <summary>
    ///     The manager for a frame based TCP connection.
    ///     <example>
    ///     Connection to a device using buffer based communication:
    ///     <code>
    ///         var manager = new SmiFrameTcpConnectionManager();
    ///         var address = new IPAddress(myDeviceAddress);
    ///         await manager.ConnectAsync(address);
    ///     </code>
    /// </example>
    /// </summary>
    public class SmiFrameTcpConnectionManager : SmiTcpConnectionManager<SmiFrameConnection, SmiFrame>
    {
        /// <summary>
        /// Creates a new <see cref="SmiFrameTcpClient"/> instance.
        /// </summary>
        /// <returns>A new <see cref="SmiFrameTcpClient"/> instance.</returns>
        protected override SmiTcpClient<SmiFrame> CreateClient()
        {
            // Each connection gets its own new client with the default response timeout.
            return new SmiFrameTcpClient();
        }

        /// <summary>
        /// Creates instances of <see cref="SmiFrameConnection"/> to manage the underlying
        /// TCP connection for communication on the specified <paramref name="address"/>.
        /// </summary>
        /// <param name="address">IP Address</param>
        /// <param name="client"><see cref="SmiClient{TFrame}"/> instance used to communicate with the device.</param>
        /// <returns>Connection object</returns>
        protected override SmiFrameConnection CreateConnection(IPAddress address, SmiClient<SmiFrame> client)
        {
            // The manager's DisconnectAsync is handed to the connection so that CloseAsync goes
            // through the manager.
            return new SmiFrameConnection(DisconnectAsync, client);
        }
    }
}
