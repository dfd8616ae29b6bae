/*
 * Event arguments for a pending connection state change from CurrentState to NextState, which a
 * handler can veto by calling Cancel with a reason.
 */
using System;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;

namespace Zallevia.Plugin.IOLink.Interfaces.DeviceConnection
{
    public class ConnectionStateChangingEventArgs : EventArgs
    {
        public ConnectionStateChangingEventArgs(ConnectionString connectionString, ConnectionState2 currentState, ConnectionState2 nextState)
        {
            ConnectionString = connectionString;
            CurrentState = currentState;
            NextState = nextState;
        }

        public ConnectionString ConnectionString { get; }
        public ConnectionState2 CurrentState { get; }
        public ConnectionState2 NextState { get; }

        public bool IsCanceled { get; private set; }
        public string CancellationReason { get; private set; }

        /// <summary>
        /// Cancel only ever sets IsCanceled to true, and a second call just replaces the reason, so
        /// one handler's cancellation cannot be undone by another.
        /// </summary>
        public void Cancel(string cancellationReason)
        {
            IsCanceled = true;
            CancellationReason = cancellationReason;
        }
    }
}
