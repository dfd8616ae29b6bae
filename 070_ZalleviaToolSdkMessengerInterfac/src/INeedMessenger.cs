namespace Zallevia.Tool.Sdk.Messenger.Interfaces
{
    /// <summary>
    /// <para>English:</para>
    /// <para>The default interface for a servicer to access it's responsible messenger.</para>
    /// <para>Deutsch: </para>
    /// <para>Der Standardanschluss für einen Diensterer um auf seinen zuständigen Kurier zuzugreifen.</para>
    /// </summary>
    public interface INeedMessenger
    {
        /// <summary>
        /// <para>English:</para>
        /// <para>The messenger that is currently responsible for the servicer.</para>
        /// <para>Deutsch: </para>
        /// <para>Der Kurier, der gerade für den Diensterer verantwortlich ist.</para>
        /// </summary>
        IMessenger Messenger { get; set; }
    }
}
