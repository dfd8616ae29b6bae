/*
 * Base for connection clients. It holds a response timeout that is fixed at construction and a
 * connection state whose changes raise StateChanged. It also declares events for frame timeouts,
 * receive overflows and invalid frames. Every On* raiser first checks for subscribers, then hands
 * the invocation to the shared EventRunner, so handlers run as queued tasks rather than on the
 * thread that raised them. A repeated Dispose call returns without running Dispose(bool) again.
 */
using System;
using System.Threading.Tasks;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Smi.Net
{
    public abstract class ClientBase : IDisposable
    {
        #region Defaults
        /// <summary>
        /// Gets/Sets the default response timeout (in milliseconds) that is used if the client is constructed without an explicit timeout.
        /// </summary>
        public static int DefaultResponseTimeout
        {
            get => _defaultResponseTimeout;
            // Values of 100 or less are raised to 100: setting 50 stores 100, and setting 101
            // stores 101. The value is shared by all clients and only read when a constructor
            // runs, so changing it later does not affect existing clients.
            set => _defaultResponseTimeout = value > 100 ? value : 100;
        }
        private static int _defaultResponseTimeout = 2000;
        #endregion

        #region Construction / Disposal
        protected ClientBase() : this(DefaultResponseTimeout)
        {
        }

        /// <summary>
        /// An explicit timeout is not clamped the way DefaultResponseTimeout is, so passing 0 gives
        /// a zero ResponseTimeout.
        /// </summary>
        protected ClientBase(int responseTimeout)
        {
            ResponseTimeout = TimeSpan.FromMilliseconds(responseTimeout);
        }

        protected bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // IsDisposed is set in finally, so even if Dispose(true) throws, a second call returns
            // at once without retrying it.
            try
            {
                Dispose(true);
            }
            finally
            {
                IsDisposed = true;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
        }
        #endregion

        #region Async event runner
        /// <summary>
        /// Gets a synchronized task runner used to asynchronously execute event delegates off the receive thread.
        /// </summary>
        protected readonly SynchronizedTaskRunner EventRunner = new SynchronizedTaskRunner(
            unhandledExceptionLogAction: null,
            defaultScheduler: null,
            defaultContinuationOptions: TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);
        #endregion

        #region Connection state
        public delegate void StateChangedHandler(object sender, (ConnectionState oldState, ConnectionState newState) changes);

        public event StateChangedHandler StateChanged;

        public TimeSpan ResponseTimeout { get; }

        private ConnectionState _state;

        public ConnectionState State
        {
            get => _state;
            set
            {
                if (value == _state)
                {
                    return;
                }

                var oldState = _state;
                // The field is updated before the event is queued. Because handlers run later on
                // EventRunner, State may already differ from the newState they receive.
                _state = value;

                OnStateChanged(oldState, value);
            }
        }

        protected virtual void OnStateChanged(ConnectionState oldState, ConnectionState newState)
        {
            // The lambda captures this copy, so the queued call uses the handlers that were
            // subscribed when the change happened.
            var handler = StateChanged;

            if (handler == null)
            {
                return;
            }

            EventRunner.Run(() => handler.Invoke(this, (oldState, newState)));
        }
        #endregion

        public event EventHandler FrameTimeout;

        protected virtual void OnFrameTimeout()
        {
            if (FrameTimeout == null)
            {
                return;
            }

            // The event is read again with ?. inside the task because subscribers can be removed
            // between the check and the queued run.
            EventRunner.Run(() => FrameTimeout?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler ReceiveOverflow;

        protected virtual void OnReceiveOverflow()
        {
            if (ReceiveOverflow == null)
            {
                return;
            }

            EventRunner.Run(() => ReceiveOverflow?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler<byte[]> InvalidFrameReceived;

        protected virtual void OnInvalidFrameReceived(byte[] frameData)
        {
            if (InvalidFrameReceived == null)
            {
                return;
            }

            // frameData is passed through the runner's state argument and cast back to byte[]
            // inside the task.
            EventRunner.Run(data => InvalidFrameReceived?.Invoke(this, (byte[])data), frameData);
        }
    }
}
