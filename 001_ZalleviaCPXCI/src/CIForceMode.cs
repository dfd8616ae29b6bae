namespace Zallevia.CPX.CI {
    /// <summary>
    /// ForceMode mode
    /// </summary>
    public enum CIForceMode {
        /// <summary>
        /// Disabled
        /// </summary>
        disabled,
        /// <summary>
        /// Force
        /// </summary>
        enabled
    }
}
