namespace Zallevia.Scan
{
    /// <summary>
    /// What a device type may ask of the scan handler that created it (the scan handlers implement it).
    /// </summary>
    public interface ICommandManager
    {
        /// <summary>
        /// Defines if the command should return immediately or wait until the scan is finished.
        /// </summary>
        bool Silent { get; }
    }
}
