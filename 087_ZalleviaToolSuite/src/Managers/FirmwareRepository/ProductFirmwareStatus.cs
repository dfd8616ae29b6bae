namespace Zallevia.ToolSuite.Managers.FirmwareRepository
{
    using System;

    /// <summary>
    /// Represents firmware repository status
    /// </summary>
    [Flags]
    public enum ProductFirmwareStatus
    {
        /// <summary>
        /// Default value
        /// </summary>
        None = 0,

        /// <summary>
        /// Product information on My Projects is not up-to-date
        /// </summary>
        InformationNotUpToDate = 1,

        /// <summary>
        /// All firmware versions available
        /// </summary>
        AllFirmwareVersionsAvailable = 2,

        /// <summary>
        /// Latest firmware version available
        /// </summary>
        LatestFirmwareVersionAvailable = 4,

        /// <summary>
        /// My-Projects Internet connection error
        /// </summary>
        InformationDownloadError = 8,

        /// <summary>
        /// No firmware files for product found, neither locally or online.
        /// </summary>
        NoFirmwareAvailable = 16
    }
}
