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
        None = 5
    }
}
