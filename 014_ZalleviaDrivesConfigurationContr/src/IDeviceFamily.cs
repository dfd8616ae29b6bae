namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>
    /// Gets operation on device families.
    /// </summary>
    public interface IDeviceFamily
    {
        /// <summary>
        /// Gets the name of the device family.
        /// </summary>
        string Name { get; }
    }
}
