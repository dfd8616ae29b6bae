namespace Zallevia.Tool.Sdk.Messenger.Interfaces
{
    /// <summary>
    /// <para>English:</para>
    /// <para>The event argument for the data-message.</para>
    /// <para>Deutsch: </para>
    /// <para>Ereignisargument für die Datenformatnachricht.</para>
    /// </summary>
    /// <typeparam name="TData">
    /// <para>English:</para>
    /// <para>The type of the additional data.</para>
    /// <para>Deutsch: </para>
    /// <para>Die Art der zusätzlichen Daten.</para>
    /// </typeparam>
    public class DataMessageArgs<TData> : MessageArgs
    {
        /// <summary>The form the drives logic calls with the data only.</summary>
        public DataMessageArgs(TData data)
            : this(data, default(LoggingLevel), null)
        {
        }

        /// <summary>
        /// <para>English:</para>
        /// <para>Constructs a new instance of this type.</para>
        /// <para>Deutsch: </para>
        /// <para>Baut eine neue Instanz dieses Types auf.</para>
        /// </summary>
        /// <param name="data">
        /// <para>English:</para>
        /// <para>The additional data.</para>
        /// <para>Deutsch: </para>
        /// <para>Die zusätzlichen Daten.</para>
        /// </param>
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
        public DataMessageArgs(TData data, LoggingLevel loggingLevel, string loggingMessage)
            : base(loggingLevel, loggingMessage)
        {
            // The data is stored as given, with no null check, so a reference-type TData may be
            // null and receivers must allow for that. The logging level and text are handled by
            // the MessageArgs base constructor, so this class adds only the data and keeps the
            // same read-only, set-once shape as its base.
            Data = data;
        }

        /// <summary>
        /// <para>English:</para>
        /// <para>The additional data.</para>
        /// <para>Deutsch: </para>
        /// <para>Die zusätzlichen Daten.</para>
        /// </summary>
        public TData Data { get; }
    }
}
