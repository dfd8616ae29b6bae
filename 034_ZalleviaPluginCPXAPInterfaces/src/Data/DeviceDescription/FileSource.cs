namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription
{
    /// <summary>
    /// Defines the origin of a device description file.
    /// </summary>
    public enum FileSource
    {
        /// <summary>
        /// Default source.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Optional source.
        /// </summary>
        Optional = 1,

        /// <summary>
        /// Firmware source.
        /// </summary>
        Firmware = 2,
    }
}
