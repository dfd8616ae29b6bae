using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Net;
using Zallevia.Engt.LibEngtWrapper.Network;

namespace Zallevia.Engt.LibEngtWrapper.Tcp
{
    /// <summary>
    /// Supports a connection on top of a TCP protocol-based network service
    /// </summary>
    public interface ITcpConnectionClient : IDisposable
    {
        // General: ConnectionHandling
        ConnectionState ConnectionState { get; }

        /// <summary>
        /// Raised whenever ConnectionState changes.
        /// </summary>
        event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        /// <summary> Client will try to connect to the given endpoint </summary>
        Task ConnectAsync(IPEndPoint endPoint, CancellationToken ct);

        /// <summary> Client will close the existing connection </summary>
        Task DisconnectAsync();

        /// <summary>
        /// Takes no cancellation token and returns no task, so it is synchronous.
        /// </summary>
        void Send(byte[] request);

        /// <summary>
        /// Receives incoming data. It is settable, so it can be replaced while connected.
        /// </summary>
        Action<IpNetworkDataReceive> ReceiveHandler { get; set; }

        /// <summary>
        /// The unit is milliseconds. It is unsigned, unlike KeepAliveTime_Millis.
        /// </summary>
        uint ConnectionLossToleranceTime_Millis { get; set; }

        int KeepAliveTime_Millis { get; set; }
    }
}
