/*
 * Carries the remote IPEndPoint that RawUdpCommunication.Connect requires and passes on. The fixed
 * Udp connection type tells it apart from other IConnectionParameters.
 */
using System.Net;

namespace Zallevia.RawCommunication.Connections.Udp
{
    using Zallevia.Interfaces.DeviceCommunication;
    using Zallevia.Interfaces.DeviceCommunication.Types;

    public class RawUdpConnectionParameters : IConnectionParameters
    {
        public IPEndPoint IpEndPoint { get; private set; }
        public RawUdpConnectionParameters(IPEndPoint ipEndPoint)
        {
            this.IpEndPoint = ipEndPoint;
        }
        public ConnectionTypes ConnectionType
        {
            get
            {
                return ConnectionTypes.Udp;
            }
        }
    }
}
