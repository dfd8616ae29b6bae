namespace Zallevia.Tool.Sdk.Messenger.Interfaces
{
    /// <summary>
    /// <para>English:</para>
    /// <para>The level of a logging information.</para>
    /// <para>Deutsch: </para>
    /// <para>Der Schweregrad einer Logginginformation.</para>
    /// </summary>
    public enum LoggingLevel
    {
        /// <summary>
        /// <para>Default</para>
        /// </summary>
        Default = 0,

        /// <summary>
        /// <para>Information</para>
        /// </summary>
        Information = 1,

        /// <summary>
        /// <para>Warning</para>
        /// </summary>
        Warning = 2,

        /// <summary>
        /// <para>Error</para>
        /// </summary>
        Error = 3,

        /// <summary>
        /// <para>Fatal</para>
        /// </summary>
        Fatal = 4,

        /// <summary>
        /// <para>None</para>
        /// </summary>
        None = 5,
        // Names the drives parts (059-067) log under, on the levels the messenger knows.
        Debug = Default,
        Level_0 = Default,
        DEBUG = Default,
        Debugging = Default,
        Trace = Default,
        Tracing = Default,
        Verbose = Default,
        Transfer = Default,
        Valuation = Default,
        Profiling = Default,
        Performance = Default,
        MessageServer = Default,
        Full = Default,
        All = Default,
        Data = Default,
        gcLoggingLevel2 = Default,
        Level0 = Default,
        Info = Information,
        INFO = Information,
        Informational = Information,
        AdditionalInfo = Information,
        KeyInformation = Information,
        Important = Information,
        Standard = Information,
        Normal = Information,
        High = Information,
        Minimal = Information,
        Presentation = Information,
        BackgroundOperationStatus = Information,
        Warn = Warning,
        ErrorsOnly = Error,
        Off = None,
        Silent = None,
    }
}
