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

        /// <summary>
        /// Source not known.
        /// </summary>
        Unknown = 3,

        /// <summary>
        /// Device description catalog.
        /// </summary>
        Catalog = 4,

        /// <summary>
        /// Handed in from outside the plug-in.
        /// </summary>
        External = 5,

        /// <summary>
        /// Stored in the project.
        /// </summary>
        Project = 6,

        /// <summary>
        /// Read from the device over ENGP.
        /// </summary>
        EngpDevice = 7,
    }
}
