/*
 * Event data for a connection state transition, holding the previous and new ConnectionState; the
 * IP variant also carries the IPEndPoint concerned. Both are immutable after construction.
 */
using System;
using System.Net;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract.Net
{
    [Serializable]
    [IgnoreType]
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        public ConnectionStateChangedEventArgs(ConnectionState old, ConnectionState @new)
        {
            Old = old;
            New = @new;
        }

        public ConnectionState Old { get; }

        public ConnectionState New { get; }
    }

    [Serializable]
    [IgnoreType]
    public class IpConnectionStateChangedEventArgs : ConnectionStateChangedEventArgs
    {
        public IpConnectionStateChangedEventArgs(IPEndPoint endPoint, ConnectionState old, ConnectionState @new): base(old, @new)
        {
            EndPoint = endPoint;
        }

        public IPEndPoint EndPoint { get; }
    }
}
