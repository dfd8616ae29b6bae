using System;

namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    /// <summary>
    /// If a connection is established a connection result is created.
    /// This class represents the ConnectionReady event including the connectionResult
    /// </summary>
    public class ConnectionResultEventArgs : EventArgs
    {
        /// <summary>
        /// The result of the connection.
        /// Contains:
        /// the connection ID
        /// ConnectState
        /// ConfigurationTree
        /// Project configuration path
        /// </summary>
        public IConnectionResult ConnectionResult { get; }

        /// <summary>
        /// Creates the Connection Result Event args
        /// </summary>
        /// <param name="connectionResult">The Connection result</param>
        public ConnectionResultEventArgs(IConnectionResult connectionResult)
        {
            // The result is stored as given; a null result is not rejected here.
            this.ConnectionResult = connectionResult;
        }
    }
}
