namespace Zallevia.Scan
{
    /// <summary>
    /// Possible states of a device.
    /// </summary>
    public enum DeviceState
    {
        /// <summary>
        /// Device is not connectable.
        /// </summary>
        NotConnectable,

        /// <summary>
        /// Device is connectable.
        /// </summary>
        Connectable,

        /// <summary>
        /// Device is selected.
        /// </summary>
        Selected,
    }
}
