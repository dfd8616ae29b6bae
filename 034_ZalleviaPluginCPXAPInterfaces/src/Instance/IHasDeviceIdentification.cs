namespace Zallevia.Plugin.CPX_AP.Interfaces.Instance
{
    /// <summary>
    /// <see cref="IHasDeviceIdentification{TDeviceIdentification}"/>
    /// </summary>
    /// <typeparam name="T">The type of the device identification.</typeparam>
    public interface IHasDeviceIdentification<out T>
    {
        /// <summary>
        /// Gets the device identification.
        /// </summary>
        T DeviceIdentification { get; }
    }
}
