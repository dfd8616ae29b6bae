namespace Zallevia.MyPS.Contract.Connection
{
    /// <summary>
    /// Interface IStatus
    /// </summary>
    public interface IStatus
    {
        /// <summary>
        /// Fires when ConnectionStatus is changed
        /// </summary>
        event ConnectionStatusChangedEventHandler ConnectionStatusChanged;

        /// <summary>
        /// Fires when Data has been persisted
        /// </summary>
        event DataPersistedEventHandler DataPersisted;
    }

    /// <summary>
    /// An enumeration of all ConnectionStatusTypes
    /// </summary>
    public enum ConnectionStatusType
    {
        /// <summary>
        /// Unknown is set to -1 so that NotConnected takes the value 0 and Connected the value 1.
        /// As a result, default(ConnectionStatusType) is NotConnected rather than Unknown, so a new
        /// ConnectionStatusChangedEventArgs reports NotConnected until its ConnectionStatus is set.
        /// </summary>
        Unknown = -1,
        NotConnected, 
        /// <summary>
        /// Connected is 1 because it follows NotConnected.
        /// </summary>
        Connected
    }

    /// <summary>
    /// Event handler for connection status changed
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="ConnectionStatusChangedEventArgs"/> instance containing the event data.</param>
    public delegate void ConnectionStatusChangedEventHandler(object sender, ConnectionStatusChangedEventArgs e);

    /// <summary>
    /// Event handler for data persisted
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="DataPersistedEventArgs"/> instance containing the event data.</param>
    public delegate void DataPersistedEventHandler(object sender, DataPersistedEventArgs e);
}
