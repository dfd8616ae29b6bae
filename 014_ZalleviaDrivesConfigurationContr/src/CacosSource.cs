namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>
    /// Identifies the source of CACOS file.
    /// </summary>
    public enum CacosSource
    {
        /// <summary>
        /// I-System (MCS-Folder)
        /// </summary>
        ISystem,

        /// <summary>
        /// C4-System
        /// </summary>
        CSystem
    }
}
