namespace Zallevia.CPX.CI {
    /// <summary>
    /// Interface for the communications protocol specific for the CI protocol
    /// </summary>
    public interface ICIConnection {
        // Commands  

        /// <summary>
        /// Send a raw string to the device
        /// </summary>
        /// <param name="command">Command to send</param>
        /// <param name="result">Returning result</param>
        /// <returns>true if succeeded, false if failed</returns>
        bool Send(string command, out string result);

        // notificatio  

        /// <summary>
        /// Event raised when a command was sent and an answer was received
        /// </summary>
        event CommandSentEventHandler CommandSent;
    }
}
