namespace Zallevia.CECC.IOLink.Device
{
    /// <summary>
    /// Specification
    /// </summary>
    public enum Specification
    {
        /// <summary>
        /// IO_Link 1.0
        /// </summary>
        IOLink10,

        /// <summary>
        /// IO_Link 1.1
        /// </summary>
        IOLink11
    }
}
