using System;

namespace Zallevia.MyPS.Contract.Connection
{
    /// <summary>
    /// Event arguments for a connection status changed.
    /// </summary>
    public sealed class ConnectionStatusChangedEventArgs : EventArgs
    {
        #region Constructors

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Url of the check connection.
        /// </summary>
        /// <value>The Url.</value>
        public Uri Url { get; set; }

        /// <summary>
        /// Gets or sets the current connection status.
        /// </summary>
        /// <value>The connection status.</value>
        public ConnectionStatusType ConnectionStatus { get; set; }

        /// <summary>
        /// Gets or sets the measured latency.
        /// </summary>
        /// <value>The latency.</value>
        public TimeSpan Latency { get; set; }

        /// <summary>
        /// Gets or sets the remarks when an error occured.
        /// </summary>
        /// <value>The remarks.</value>
        public string Remarks { get; set; }
        #endregion
    }
}
