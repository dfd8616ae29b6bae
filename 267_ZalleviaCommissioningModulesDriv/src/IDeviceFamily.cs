namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    /// <summary>
    /// Contains the device family.
    /// </summary>
    public interface IDeviceFamily
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name { get; }
    }
}
