namespace Zallevia.CPX.CI {
    /// <summary>
    /// Description of a channel
    /// </summary>
    public struct CIChannel {
        /// <summary>
        /// Type of the channel
        /// </summary>
        public CIChannelType Type;
        /// <summary>
        /// Number of channels with this type
        /// </summary>
        public int Count;
        /// <summary>
        /// Bit width
        /// </summary>
        public int Width;
        /// <summary>
        /// Data format
        /// </summary>
        public int Format;
    }
}
