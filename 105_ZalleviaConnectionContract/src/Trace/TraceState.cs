namespace Zallevia.Connection.Contract.Trace
{
    /// <summary>
    /// Describes the state of a trace recording.
    /// </summary>
    public enum TraceState
    {
        /// <summary>
        /// No recording
        /// </summary>
        Idle,
        /// <summary>
        /// Waiting for a trigger
        /// </summary>
        WaitingForTrigger,
        /// <summary>
        /// Recording
        /// </summary>
        Capturing
    }
}
