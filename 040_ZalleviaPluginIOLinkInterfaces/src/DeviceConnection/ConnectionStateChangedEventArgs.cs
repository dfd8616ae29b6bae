/*
 * Immutable event arguments reporting that the connection named by a connection string moved from
 * OldState to CurrentState; the constructor takes the old state before the current one, and
 * nothing can change after construction.
 */
using System;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;

namespace Zallevia.Plugin.IOLink.Interfaces.DeviceConnection
{
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        public ConnectionStateChangedEventArgs(ConnectionString connectionString, ConnectionState2 oldState, ConnectionState2 currentState)
        {
            ConnectionString = connectionString;
            OldState = oldState;
            CurrentState = currentState;
        }

        public ConnectionString ConnectionString { get; }
        public ConnectionState2 OldState { get; }
        public ConnectionState2 CurrentState { get; }
    }
}
