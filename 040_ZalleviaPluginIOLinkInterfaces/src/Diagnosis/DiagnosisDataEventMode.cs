namespace Zallevia.Plugin.IOLink.Interfaces.Diagnosis
{
    /// <summary>
    /// Mode of diagnosis data event.
    /// </summary>
    public enum DiagnosisDataEventMode
    {
        /// <summary>
        /// A single event is raised.
        /// </summary>
        Single = 64,

        /// <summary>
        /// An appear event is raised.
        /// </summary>
        Appeared = 192,

        /// <summary>
        /// A disappear event is raised.
        /// </summary>
        Disappeared = 128
    }
}
