namespace Zallevia.MyPS.HttpClient
{
    /// <summary>
    /// Enum für Status eines Requests
    /// </summary>
    public enum HttpRequestStatusType
    {
        /// <summary>
        /// The starting value before any outcome is set; the members below follow from 0 upward.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Request wurde erfolgreich abgeschlossen
        /// </summary>
        Complete,

        /// <summary>
        /// Request wurde nicht entsprechend der GET/POST General beendet, sondern mit fehlerhaften Botschaften.
        /// (Exceptions, etc.)
        /// </summary>
        Error,

        /// <summary>
        /// Request wurde nach Erreichung des Timeouts beendet.
        /// </summary>
        Timeout,

        /// <summary>
        /// Request wurde abgebrochen
        /// </summary>
        Abort,
        /// <summary>
        /// Host lässt sich aktuell nicht erreichen.
        /// </summary>
        HostNotReachable
    }
}
