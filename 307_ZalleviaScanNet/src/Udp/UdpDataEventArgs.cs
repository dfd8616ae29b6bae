/*
 * Immutable record of one received datagram: its bytes, the local endpoint of the socket that read
 * it and the sender's endpoint.
 */
using System;
using System.Net;

namespace Zallevia.Scan.Net.Udp
{
    public class UdpDataEventArgs : EventArgs
    {
        public UdpDataEventArgs(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint, byte[] data)
        {
            LocalEndPoint = localEndPoint;
            RemoteEndPoint = remoteEndPoint;
            Data = data;
        }

        public IPEndPoint LocalEndPoint { get; }

        public IPEndPoint RemoteEndPoint { get; }

        public byte[] Data { get; }
    }
}
