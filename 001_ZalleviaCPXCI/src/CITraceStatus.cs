namespace Zallevia.CPX.CI {
    /// <summary>
    /// Structure to describe the status of the trace system
    /// </summary>
    public struct CITraceStatus {
        /// <summary>
        /// Overflow
        /// </summary>
        public bool TableOverflow;
        /// <summary>
        /// Stop
        /// </summary>
        public bool Stopped;
    }
}
