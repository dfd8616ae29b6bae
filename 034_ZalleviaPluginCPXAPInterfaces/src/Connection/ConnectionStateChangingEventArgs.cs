using System;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Connection
{
    /// <summary>
    /// Provides data for the DeviceConnection.ConnectionStateChanging events.
    /// </summary>
    public class ConnectionStateChangingEventArgs : EventArgs
    {
        /// <summary>
        /// Raised before the state changes, so a handler may call Cancel to stop it; the caller
        /// reads IsCanceled and CancellationReason afterwards.
        /// </summary>
        public ConnectionStateChangingEventArgs(Zallevia.Connection.Contract.Device.ConnectionString connectionString,
            Zallevia.Connection.Contract.DeviceConnection.ConnectionState2 currentState,
            Zallevia.Connection.Contract.DeviceConnection.ConnectionState2 nextState,
            bool isImport)
        {
            ConnectionString = connectionString;
            CurrentState = currentState;
            NextState = nextState;
            IsImport = isImport;
        }

        /// <summary>
        /// Gets the <see cref="Zallevia.Connection.Contract.Device.ConnectionString"/> of the underlying device connection.
        /// </summary>
        public Zallevia.Connection.Contract.Device.ConnectionString ConnectionString { get; }

        /// <summary>
        /// Gets the current, i.e. the state before this event occurs.
        /// </summary>
        public Zallevia.Connection.Contract.DeviceConnection.ConnectionState2 CurrentState { get; }

        /// <summary>
        /// Gets the next, i.e. the state of this event occurs.
        /// </summary>
        public Zallevia.Connection.Contract.DeviceConnection.ConnectionState2 NextState { get; }

        /// <summary>
        /// Returns true whenever the plugin is establishing a connection in import mode only.
        /// </summary>
        public bool IsImport { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the connection establishment should be canceled.
        /// </summary>
        public bool IsCanceled { get; private set; }

        /// <summary>
        /// Gets or sets the cancellation reason if IsCanceled is true.
        /// </summary>
        public string CancellationReason { get; private set; }

        /// <summary>
        /// Cancels this state-change by setting <see cref="IsCanceled"/> to true and outputs the given reason.
        /// </summary>
        /// <param name="cancellationReason">Reason as to why the canceling occured, will get output to the Output Window</param>
        public void Cancel(string cancellationReason)
        {
            IsCanceled = true;
            CancellationReason = cancellationReason;
        }
    }
}
