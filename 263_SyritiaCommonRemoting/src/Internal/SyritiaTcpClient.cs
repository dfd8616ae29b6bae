using System.Net.Sockets;
using Syritia.CommonRemoting.Internal;

namespace Syritia.CommonRemoting.Internal
{
    /// <summary>
    /// Represents a TCP client that reports whether its socket is connected.
    /// </summary>
    public class SyritiaTcpClient: TcpClient
    {
        public SyritiaTcpClient(string hostName, int port) : base(hostName, port)
        {
        }

        public SyritiaTcpClient()
            : base()
        {
        }

        /// <summary>
        /// Reports the socket state from the last operation, and false once the socket is gone.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if(this.Client == null)
                    return false;
                return this.Client.Connected;              
            }
        }
    }
}
