using System;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Connection
{
    /// <summary>
    /// Provides data for the DeviceConnection.ConnectionStateChanged events.
    /// </summary>
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Keeps the connection string with both states so handlers can tell which device changed
        /// and compare the states without asking the connection again.
        /// </summary>
        public ConnectionStateChangedEventArgs(Zallevia.Connection.Contract.Device.ConnectionString connectionString,
            Zallevia.Connection.Contract.DeviceConnection.ConnectionState2 oldState,
            Zallevia.Connection.Contract.DeviceConnection.ConnectionState2 currentState)
        {
            ConnectionString = connectionString;
            OldState = oldState;
            CurrentState = currentState;
        }

        /// <summary>
        /// Gets the <see cref="Zallevia.Connection.Contract.Device.ConnectionString"/> of the underlying device connection.
        /// </summary>
        public Zallevia.Connection.Contract.Device.ConnectionString ConnectionString { get; }

        /// <summary>
        /// Gets the state before the state-change.
        /// </summary>
        public Zallevia.Connection.Contract.DeviceConnection.ConnectionState2 OldState { get; }

        /// <summary>
        /// Gets the state after the state-change.
        /// </summary>
        public Zallevia.Connection.Contract.DeviceConnection.ConnectionState2 CurrentState { get; }
    }
}
