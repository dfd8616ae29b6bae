namespace Zallevia.Tool.Sdk.Messenger.Interfaces
{
    /// <summary>
    /// <para>English:</para>
    /// <para>The event argument for the default-message.</para>
    /// <para>Deutsch: </para>
    /// <para>Ereignisargument für die Standardnachricht.</para>
    /// </summary>
    public class MessageArgs : IMessageArgs
    {
        /// <summary>
        /// <para>English:</para>
        /// <para>Constructs a new instance of this type.</para>
        /// <para>Deutsch: </para>
        /// <para>Baut eine neue Instanz dieses Types auf.</para>
        /// </summary>
        /// <param name="loggingLevel">
        /// <para>English:</para>
        /// <para>The level of the logging information.</para>
        /// <para>Deutsch: </para>
        /// <para>Der Level der Logginginformation.</para>
        /// </param>
        /// <param name="loggingMessage">
        /// <para>English:</para>
        /// <para>The logging message for the logging information. Can be null.</para>
        /// <para>Deutsch: </para>
        /// <para>Die Logginginformation für die Logginginformation. Kann null sein.</para>
        /// </param>
        public MessageArgs(LoggingLevel loggingLevel, string loggingMessage)
        {
            // Both values are stored unchecked: any LoggingLevel value is kept, even one outside
            // the declared members, and a null message is kept as null. The get-only properties
            // are set here only, so an instance never changes after construction.
            LoggingLevel = loggingLevel;
            // Callers that format this text must handle null, since the constructor accepts and
            // keeps it.
            LoggingMessage = loggingMessage;
        }

        /// <summary>
        /// <para>English:</para>
        /// <para>The level of the logging information.</para>
        /// <para>Deutsch: </para>
        /// <para>Der Level der Logginginformation.</para>
        /// </summary>
        public LoggingLevel LoggingLevel { get; }

        /// <summary>
        /// <para>English:</para>
        /// <para>The logging message for the logging information. Can be null.</para>
        /// <para>Deutsch: </para>
        /// <para>Die Logginginformation für die Logginginformation. Kann null sein.</para>
        /// </summary>
        public string LoggingMessage { get; }
    }
}
