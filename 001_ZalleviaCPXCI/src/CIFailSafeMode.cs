namespace Zallevia.CPX.CI {
    /// <summary>
    /// State behavior during Failsafe
    /// </summary>
    public enum CIFailSafeMode {
        /// <summary>
        /// Reset the outputs
        /// </summary>
        Reset,
        /// <summary>
        /// Hold the last value
        /// </summary>
        HoldLast,
        /// <summary>
        /// Failsafe mode
        /// </summary>
        FailSafe
    }
}
