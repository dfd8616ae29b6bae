/*
 * Immutable event payload that pairs a parsed DhcpMessage with the local endpoint it arrived on
 * and the sender's endpoint.
 */
using System;
using System.Net;

namespace Zallevia.Scan.Net.Dhcp
{
    public class DhcpDataEventArgs : EventArgs
    {
        #region Constructors

        public DhcpDataEventArgs(IPEndPoint localEndPoint, IPEndPoint remoteEndpoint, DhcpMessage message)
        {
            LocalEndPoint = localEndPoint;
            RemoteEndpoint = remoteEndpoint;
            Message = message;
        }

        #endregion

        #region Properties

        public IPEndPoint LocalEndPoint { get; }

        public IPEndPoint RemoteEndpoint { get; }

        public DhcpMessage Message { get; }

        #endregion
    }
}
