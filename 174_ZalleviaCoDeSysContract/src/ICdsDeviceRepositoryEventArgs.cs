namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Event argument for device repository event.
    /// </summary>
    public interface ICdsDeviceRepositoryEventArgs
    {
        /// <summary>
        /// The device identificataion.
        /// </summary>
        DeviceIdentification DeviceIdentification { get; }
    }
}
