namespace Zallevia.CPX.CI {
    /// <summary>
    /// Types of channel type
    /// </summary>
    public enum CIChannelType {
        /// <summary>
        /// E is 0 and A is 1. Stored or compared integers depend on this order.
        /// </summary>
        E,
        A
    }
}
