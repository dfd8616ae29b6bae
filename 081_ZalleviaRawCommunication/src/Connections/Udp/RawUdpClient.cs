/*
 * Subclasses UdpClient only to make its protected Active flag readable from outside through
 * ConnnectionActive.
 */
using System.Net.Sockets;

namespace Zallevia.RawCommunication.Connections.Udp
{
    public class RawUdpClient : UdpClient
    {
        public bool ConnnectionActive
        {
            get
            {
                return this.Active;
            }
        }
        public RawUdpClient()
        {
        }
    }
}
