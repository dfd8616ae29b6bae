namespace Zallevia.CECC.IOLink.Device
{
    /// <summary>
    /// Baudrates
    /// </summary>
    public enum Baudrate
    {
        /// <summary>
        /// Baud230k
        /// </summary>
        Baud230k,

        /// <summary>
        /// Baud38k
        /// </summary>
        Baud38k,

        /// <summary>
        /// Baud3k
        /// </summary>
        Baud3k
    }
}
