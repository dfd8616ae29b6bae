namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Defines a connection type
    /// </summary>
    public enum ConnectionType
    {
        /// <summary>
        /// Explicit numbers; keep them stable if the values are stored.
        /// </summary>
        ProfiNet = 0,
        EtherCat = 1,
    }
}
