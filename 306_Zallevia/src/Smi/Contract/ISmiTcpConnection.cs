using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;

namespace Zallevia.Smi.Contract
{
    /// <summary>
    /// An open SMI connection to an IO-Link master over TCP, as the host's SMI service hands it to a
    /// plug-in: raw request frames in, raw response frames out, plus unsolicited frames and state.
    /// </summary>
    public interface ISmiTcpConnection
    {
        IPAddress Address { get; }

        ConnectionState State { get; }

        IEventSource<ISmiTcpConnection, ConnectionStateChangedEventArgs> StateChanged { get; }

        IEventSource<ISmiTcpConnection, byte[]> Unsolicited { get; }

        IEventSource<ISmiTcpConnection, byte[]> InvalidFrameReceived { get; }

        Task CloseAsync();

        Task<Result<byte[]>> SendReceiveAsync(byte[] reqFrame, CancellationToken ct);

        Task<Result<byte[]>[]> SendReceiveMultiAsync(byte[][] reqFrames, CancellationToken ct);
    }

    /// <summary>
    /// The host's SMI TCP service: opens connections; initConnection (may be null) runs on the new
    /// connection before it is returned.
    /// </summary>
    public interface ISmiTcpService
    {
        Task<ISmiTcpConnection> ConnectAsync(IPAddress address, Action<ISmiTcpConnection> initConnection, CancellationToken ct);
    }
}
