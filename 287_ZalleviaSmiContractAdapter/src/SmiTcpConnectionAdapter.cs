/*
 * Wraps an ISmiTcpConnection so that callers work with SmiFrame objects, not raw bytes, converting
 * both ways through SmiFrameHandler.Default. Each of the three events keeps its own subscriber
 * list and hooks a single forwarding method onto the inner connection's matching event only while
 * that list is non-empty, under one shared lock. The forwarding methods re-raise with this adapter
 * as sender. The SmiRequestResponse overloads delegate to the frame-based send methods and write
 * the outcome into each request's Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.Smi.Contract;
using Zallevia.Smi.Frame;
using Zallevia.Smi.Net;

namespace Zallevia.Smi.ContractAdapter
{
    public class SmiTcpConnectionAdapter
    {
        private readonly object _syncRoot = new object();
        private EventHandler<SmiFrame> _unsolicited;
        private EventHandler<byte[]> _invalidFrameReceived;

        private EventHandler<ConnectionStateChangedEventArgs> _stateChanged;

        public SmiTcpConnectionAdapter(ISmiTcpConnection innerConnection)
        {
            InnerConnection = innerConnection;
        }

        /// <summary>
        /// Decodes the raw bytes into a frame before subscribers see them, so decoding runs once
        /// per inner event, not once per subscriber.
        /// </summary>
        private void OnUnsolicited(object sender, byte[] e)
        {
            _unsolicited?.Invoke(this, SmiFrameHandler.Default.ToFrame(e));
        }

        private void OnInvalidFrameReceived(object sender, byte[] e)
        {
            _invalidFrameReceived?.Invoke(this, e);
        }

        private void OnStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            _stateChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Internal so that code in this assembly can reach the wrapped connection directly.
        /// </summary>
        internal ISmiTcpConnection InnerConnection { get; }

        public event EventHandler<SmiFrame> Unsolicited
        {
            add
            {
                lock (_syncRoot)
                {
                    // The previous list is captured so that only the transition from no
                    // subscribers to some is acted on.
                    var old = _unsolicited;
                    _unsolicited += value;
                    // Adding a null handler leaves the list null, so nothing is attached; a second
                    // subscriber finds old non-null and does not attach again.
                    if (old == null && _unsolicited != null)
                        EventHelper.AddHandler<ISmiTcpConnection, byte[]>(InnerConnection.Unsolicited,
                            new EventHandler<byte[]>(OnUnsolicited));
                }
            }
            remove
            {
                lock (_syncRoot)
                {
                    // Mirrors the add path: the inner hook is released only when the last
                    // subscriber leaves.
                    var old = _unsolicited;
                    _unsolicited -= value;
                    // Removing a handler that was never added leaves the list unchanged, so the
                    // inner hook stays in place.
                    if (old != null && _unsolicited == null)
                        EventHelper.RemoveHandler<ISmiTcpConnection, byte[]>(InnerConnection.Unsolicited,
                            new EventHandler<byte[]>(OnUnsolicited));
                }
            }
        }

        public event EventHandler<byte[]> InvalidFrameReceived
        {
            add
            {
                lock (_syncRoot)
                {
                    var old = _invalidFrameReceived;
                    _invalidFrameReceived += value;
                    if (old == null && _invalidFrameReceived != null)
                        EventHelper.AddHandler<ISmiTcpConnection, byte[]>(InnerConnection.InvalidFrameReceived,
                            new EventHandler<byte[]>(OnInvalidFrameReceived));
                }
            }
            remove
            {
                lock (_syncRoot)
                {
                    var old = _invalidFrameReceived;
                    _invalidFrameReceived -= value;
                    if (old != null && _invalidFrameReceived == null)
                        EventHelper.RemoveHandler<ISmiTcpConnection, byte[]>(InnerConnection.InvalidFrameReceived,
                            new EventHandler<byte[]>(OnInvalidFrameReceived));
                }
            }
        }

        public event EventHandler<ConnectionStateChangedEventArgs> StateChanged
        {
            add
            {
                lock (_syncRoot)
                {
                    var old = _stateChanged;
                    _stateChanged += value;
                    if (old == null && _stateChanged != null)
                        EventHelper.AddHandler<ISmiTcpConnection, ConnectionStateChangedEventArgs>(
                            InnerConnection.StateChanged,
                            new EventHandler<ConnectionStateChangedEventArgs>(OnStateChanged));
                }
            }
            remove
            {
                lock (_syncRoot)
                {
                    var old = _stateChanged;
                    _stateChanged -= value;
                    if (old != null && _stateChanged == null)
                        EventHelper.RemoveHandler<ISmiTcpConnection, ConnectionStateChangedEventArgs>(
                            InnerConnection.StateChanged,
                            new EventHandler<ConnectionStateChangedEventArgs>(OnStateChanged));
                }
            }
        }

        public IPAddress Address => InnerConnection.Address;

        /// <summary>
        /// The explicit enum cast maps by underlying numeric value, so both enums must list their
        /// states with matching values.
        /// </summary>
        public Net.ConnectionState State => (Net.ConnectionState)InnerConnection.State;

        public async Task CloseAsync()
        {
            // The close is awaited first, so state changes raised while closing still reach
            // subscribers.
            await InnerConnection.CloseAsync();
            //clear unneeded handlers
            EventHelper.RemoveHandler<ISmiTcpConnection, ConnectionStateChangedEventArgs>(
                InnerConnection.StateChanged, new EventHandler<ConnectionStateChangedEventArgs>(OnStateChanged));
            EventHelper.RemoveHandler<ISmiTcpConnection, byte[]>(InnerConnection.Unsolicited,
                new EventHandler<byte[]>(OnUnsolicited));
            EventHelper.RemoveHandler<ISmiTcpConnection, byte[]>(InnerConnection.InvalidFrameReceived,
                new EventHandler<byte[]>(OnInvalidFrameReceived));
        }

        public async Task<Result<SmiFrame>> SendReceiveAsync(SmiFrame reqFrame,
            CancellationToken ct = default(CancellationToken))
        {
            // On failure only Message is copied into the new result, so Data stays unset and no
            // decoding happens.
            var r = await InnerConnection.SendReceiveAsync(SmiFrameHandler.Default.ToFrameData(reqFrame), ct);
            if (r.Successful)
                return new Result<SmiFrame> {Data = SmiFrameHandler.Default.ToFrame(r.Data), Successful = true};

            return new Result<SmiFrame> {Message = r.Message};
        }

        public async Task SendReceiveAsync(SmiRequestResponse request,
            CancellationToken ct = default(CancellationToken))
        {
            // If the send throws, the exception propagates before the assignment and Result keeps
            // its previous value.
            request.Result = await SendReceiveAsync(request.Request, ct);
        }

        public async Task<IEnumerable<Result<SmiFrame>>> SendReceiveMultiAsync(IEnumerable<SmiFrame> reqFrames,
            CancellationToken ct = default(CancellationToken))
        {
            // The request frames are encoded eagerly into an array before sending, but the
            // returned results are a deferred Select, so decoding reruns on each enumeration.
            return (await InnerConnection.SendReceiveMultiAsync(
                    reqFrames.Select(f => SmiFrameHandler.Default.ToFrameData(f)).ToArray(), ct))
                .Select(res =>
                {
                    if (res.Successful)
                        return new Result<SmiFrame> {Data = SmiFrameHandler.Default.ToFrame(res.Data), Successful = true};

                    return new Result<SmiFrame> {Message = res.Message};
                });
        }

        public async Task SendReceiveMultiAsync(SmiRequestResponse[] requests,
            CancellationToken ct = default(CancellationToken))
        {
            // ToArray decodes each result once and gives a length that can be compared with the
            // request count.
            var result =
                (await SendReceiveMultiAsync(requests.Select(r => r.Request), ct))
                .ToArray();
            // Results are paired with requests only by position, so a count mismatch fails every
            // request; for example, three requests with two results gives all three the mismatch
            // message.
            if (result.Length != requests.Length)
                foreach (var r in requests)
                    r.Result = new Result<SmiFrame> {Message = (LocalizedString) "Request/Response mismatch"};
            else
                for (var i = 0; i < result.Length; i++)
                {
                    // The i-th result goes to the i-th request, which relies on the inner
                    // connection returning results in request order.
                    requests[i].Result = result[i];
                }
        }
    }
}
