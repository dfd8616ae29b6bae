/*
 * Immutable report of an exception raised while receiving on the socket bound to LocalEndPoint.
 */
using System;
using System.Net;

namespace Zallevia.Scan.Net.Udp
{
    public class UdpErrorEventArgs : EventArgs
    {
        public UdpErrorEventArgs(IPEndPoint localEndPoint, Exception exception)
        {
            LocalEndPoint = localEndPoint;
            Exception = exception;
        }

        public IPEndPoint LocalEndPoint { get; }

        public Exception Exception { get; }
    }
}
