namespace Zallevia.CPX.CI {
    /// <summary>
    /// State behavior after Failsafe has been exited
    /// </summary>
    public enum CIIdleMode {
        /// <summary>
        /// Reset the outputs
        /// </summary>
        Reset,
        /// <summary>
        /// Hold the last value
        /// </summary>
        HoldLast,
        /// <summary>
        /// No inputs/outputs operations
        /// </summary>
        IdleMode
    }
}
