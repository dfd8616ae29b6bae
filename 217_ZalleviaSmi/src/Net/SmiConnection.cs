using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.Smi.Net
{
    /// <summary>
    ///     A SMI connection between SMI controller and device.
    /// </summary>
    /// <remarks>
    ///     SMI supports two types of connections: <see cref="SmiRawConnection" /> and <see cref="SmiFrameConnection" />. Raw
    ///     connections work with <see cref="System.Byte"/> arrays that are complete SMI frames, while <see cref="SmiFrameConnection" />
    ///     instances use <see cref="SmiFrame"/> instances directly.
    ///     <para>
    ///         It is not sensible to mix connection types. The connection types are typical for the particular setup type.
    ///     For example communication with a real device uses raw connections, because frames are transfered via a IP socket.
    ///     For unittests it makes more sense to use frame connections.
    ///     </para>
    /// </remarks>
    public abstract class SmiConnection<TFrame>
    {
        /// <summary>
        /// The connection keeps no disconnect logic of its own; it calls back into whoever created
        /// it, passing itself, so the owner can tear down the right client.
        /// </summary>
        internal SmiConnection(Func<object, Task> disconnectAsync, SmiClient<TFrame> client)
        {
            _disconnectAsync = disconnectAsync;
            Client = client;
        }

        private readonly Func<object, Task> _disconnectAsync;
        /// <summary>
        /// Handlers are stored as plain delegates so the add and remove accessors can tell when the
        /// first one arrives and the last one leaves.
        /// </summary>
        private Delegate _unsolicited;
        private Delegate _received;
        private Delegate _sent;
        private Delegate _invalidFrameReceived;

        /// <summary>
        ///     State of connection.
        /// </summary>
        public ConnectionState State
        {
            get => _state;
            // ReSharper disable once AutoPropertyCanBeMadeGetOnly.Global
            internal set
            {
                // Setting the same state again raises no StateChanged event, so listeners only see
                // real transitions.
                if (value == _state)
                {
                    return;
                }
                var oldState = _state;
                _state = value;
                OnConnectionStateChanged(oldState, value);
            }
        }

        private ConnectionState _state;

        /// <summary>
        ///     Connection state changed event handler.
        /// </summary>
        protected virtual void OnConnectionStateChanged(ConnectionState oldState, ConnectionState newState)
        {
            StateChanged?.Invoke(this, (oldState, newState));
        }

        /// <summary>
        ///     If <see langword="true"/> connection has been closed.
        /// </summary>
        public bool Closed { get; private set; }

        /// <summary>
        ///     Occurs when the connection state has been changed.
        /// </summary>
        public event StateChangedHandler StateChanged;

        /// <summary>
        ///     Occurs when an unsolicited frame is received.
        /// </summary>
        public event EventHandler<TFrame> Unsolicited
        {
            add
            {
                // The client is subscribed only when the first handler is added, so an idle
                // connection holds no subscription on the client.
                AddHandler(ref _unsolicited, value, () => Client.Unsolicited += OnUnsolicited);
            }
            remove
            {
                // The client is unsubscribed only once the last handler is gone; removing a
                // handler that was never added leaves the client subscription alone.
                RemoveHandler(ref _unsolicited, value, () => Client.Unsolicited -= OnUnsolicited);
            }
        }
        /// <summary>
        ///     Occurs when a <see cref="SmiFrame" /> is received.
        /// </summary>
        public event EventHandler<TFrame> Received
        {
            add
            {
                AddHandler(ref _received, value, () => Client.Received += OnReceived);
            }

            remove
            {
                RemoveHandler(ref _received, value, () => Client.Received -= OnReceived);
            }
        }
        /// <summary>
        ///     Occurs when a <see cref="SmiFrame" /> is send.
        /// </summary>
        public event EventHandler<TFrame> Sent
        {
            add
            {
                AddHandler(ref _sent, value, () => Client.Sent += OnSent);
            }
            remove
            {
                RemoveHandler(ref _sent, value, () => Client.Sent -= OnSent);
            }
        }
        /// <summary>
        ///     Occurs when an invalid frame is received.
        /// </summary>
        public event EventHandler<byte[]> InvalidFrameReceived
        {
            add
            {
                AddHandler(ref _invalidFrameReceived, value, () => Client.InvalidFrameReceived += OnInvalidFrameReceived);
            }
            remove
            {
                RemoveHandler(ref _invalidFrameReceived, value, () => Client.InvalidFrameReceived -= OnInvalidFrameReceived);
            }
        }

        internal SmiClient<TFrame> Client { get; }


        /// <summary>
        ///     Closes the connection.
        /// </summary>
        public async Task CloseAsync()
        {
            // Closed is set before the disconnect runs, so frames that arrive while disconnecting
            // are no longer passed on and new requests are refused.
            Closed = true;

            try
            {
                // Closing twice, or closing a connection that is already disconnected, skips the
                // disconnect callback and just confirms the Disconnected state.
                if (State != ConnectionState.Disconnected)
                {
                    State = ConnectionState.Disconnecting;

                    await _disconnectAsync(this);
                }
            }
            finally
            {
                // The state ends as Disconnected even when the disconnect callback throws; the
                // exception still reaches the caller.
                State = ConnectionState.Disconnected;
            }
        }

        /// <summary>
        ///     Asynchronously sends a <paramref name="requestFrame" /> frame to the device and,
        ///     waits for the response.
        /// </summary>
        /// <param name="requestFrame">Request frame</param>
        /// <param name="ct">Token to cancel the request</param>
        /// <returns>Response frame</returns>
        /// <exception cref="ArgumentNullException">Parameter <paramref name="requestFrame"/> must not be <see langword="null"/>!</exception>
        /// <exception cref="InvalidOperationException">Operations are only allow on open connections.</exception>
        /// <exception cref="OperationCanceledException"> The task has been canceled. </exception>
        /// <exception cref="SmiTimeoutException">If no response is received within <see cref="SmiClient{TFrame}.ResponseTimeout"/> an exception is thrown.</exception>
        public Task<TFrame> SendReceiveAsync(TFrame requestFrame, CancellationToken ct = default)
        {
            // Only Closed is checked here, not State, so a connection that is still connecting or
            // has dropped without being closed passes the request on to the client.
            if (Closed)
            {
                throw new InvalidOperationException("Connection already closed!");
            }

            return Client.SendReceiveAsync(requestFrame, ct);
        }

        private void OnReceived(object sender, TFrame e)
        {
            // Events from the shared client are re-raised with this connection as sender, and are
            // dropped once the connection is closed.
            if (!Closed)
            {
                (_received as EventHandler<TFrame>)?.Invoke(this, e);
            }
        }

        private void OnSent(object sender, TFrame e)
        {
            if (!Closed)
            {
                (_sent as EventHandler<TFrame>)?.Invoke(this, e);
            }
        }
        private void OnInvalidFrameReceived(object sender, byte[] e)
        {
            if (!Closed)
            {
                (_invalidFrameReceived as EventHandler<byte[]>)?.Invoke(this, e);
            }
        }

        private void OnUnsolicited(object sender, TFrame e)
        {
            if (!Closed)
            {
                (_unsolicited as EventHandler<TFrame>)?.Invoke(this, e);
            }
        }
        /// <summary>
        /// The action runs only when Combine reports that the storage was empty before; AddHandler
        /// and RemoveHandler rely on that return value for subscribing and unsubscribing.
        /// </summary>
        private static void AddHandler(ref Delegate storage, Delegate handler, Action doIfFirstAdded)
        {
            if (DelegateHelper.Combine(ref storage, handler))
            {
                doIfFirstAdded();
            }
        }
        private static void RemoveHandler(ref Delegate storage, Delegate handler, Action doIfLastRemoved)
        {
            if (DelegateHelper.Remove(ref storage, handler))
            {
                doIfLastRemoved();
            }
        }

    }
}
