namespace Zallevia.Tool.Sdk.Messenger.Interfaces
{
    /// <summary>
    /// <para>English:</para>
    /// <para>The default methods and parameters of an event argument.</para>
    /// <para>Deutsch: </para>
    /// <para>Die Standardmethoden und Parameter eines Ereignisargumentes.</para>
    /// </summary>
    public interface IMessageArgs
    {
        #region Logging

        /// <summary>
        /// <para>English:</para>
        /// <para>The level of the logging information.</para>
        /// <para>Deutsch: </para>
        /// <para>Der Level der Logginginformation.</para>
        /// </summary>
        LoggingLevel LoggingLevel { get; }

        /// <summary>
        /// <para>English:</para>
        /// <para>The logging message for the logging information. Can be null.</para>
        /// <para>Deutsch: </para>
        /// <para>Die Logginginformation für die Logginginformation. Kann null sein.</para>
        /// </summary>
        string LoggingMessage { get; }

        #endregion
    }
}
