/*
 * Specialises the UDP handler for DHCP. The constructor flag decides whether Bind and Unbind use
 * server port 67 or client port 68 on the given local address. Each received datagram is parsed
 * with DhcpConvert.ToMessage before DataReceived is raised. Parsing runs on the base class's
 * processing thread, which swallows handler exceptions, so a packet that fails to parse raises no
 * event.
 */
using System;
using System.Net;
using Zallevia.Scan.Net.Udp;

namespace Zallevia.Scan.Net.Dhcp
{
    public class DhcpHandler : UdpHandlerBase
    {
        #region Static Members

        public const int DhcpServerPort = 67;
        public const int DhcpClientPort = 68;

        protected static readonly IPEndPoint ClientBroadcastEndpoint = new IPEndPoint(IPAddress.Broadcast, DhcpClientPort);
        protected static readonly IPEndPoint ServerBroadcastEndpoint = new IPEndPoint(IPAddress.Broadcast, DhcpServerPort);

        #endregion

        #region Fields

        private readonly bool _server;

        #endregion

        #region Constructors

        /// <summary>
        /// Names the threads DHCPHandler and uses a 4 KiB receive buffer.
        /// </summary>
        public DhcpHandler(bool server)
            : base("DHCPHandler", 4 * 1024)
        {
            _server = server;
        }

        #endregion

        #region UdpHandlerBase Members

        public void Bind(IPAddress localIp)
        {
            InnerBind(new IPEndPoint(localIp, _server ? DhcpServerPort : DhcpClientPort));
        }

        public void Unbind(IPAddress localIp)
        {
            InnerUnbind(new IPEndPoint(localIp, _server ? DhcpServerPort : DhcpClientPort));
        }

        public void UnbindAll()
        {
            InnerUnbindAll();
        }

        protected override void OnDataReceived(UdpDataEventArgs data)
        {
            DataReceived?.Invoke(this, new DhcpDataEventArgs(data.LocalEndPoint, data.RemoteEndPoint, DhcpConvert.ToMessage(data.Data)));
        }

        public event EventHandler<DhcpDataEventArgs> DataReceived;

        #endregion
    }
}
