namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Interfaces
{
    /// <summary>
    /// Interface for the Cmmt Firmware File
    /// </summary>
    public interface IFirmwareFileInfo
    {
        #region Identification

        /// <summary>
        /// Gets the file identifier
        /// </summary>
        string FileIdentifier { get; }

        /// <summary>
        /// Checks if the file identifier is valid
        /// </summary>
        bool IsFileIdentifierValid { get; }

        /// <summary>
        /// Whether the file's device type fits the controller; unlike the other members it has no
        /// setter.
        /// </summary>
        bool IsDeviceTypeCompatible { get; }

              
        #endregion


        #region Firmware version

        /// <summary>
        /// Gets the firmware version major version.
        /// </summary>
        uint MajorVersion { get; }

        /// <summary>
        /// Gets the firmware version minor version.
        /// </summary>
        uint MinorVersion { get; }

        /// <summary>
        /// Gets the version as string.
        /// </summary>
        string FirmwareVersion { get; }

        #endregion

        #region Protocol related

        /// <summary>
        /// Gets the block count to send.
        /// </summary>
        uint BlockCount { get; }

        #endregion


        /// <summary>
        /// Gets the noc code of the firmware file.
        /// </summary>
        string NocCode { get; }

        /// <summary>
        /// Gets the crc of the firmware file.
        /// </summary>
        uint Crc { get; }

        /// <summary>
        /// Gets or sets the minimum compatibility index.
        /// </summary>
        uint MinimumCompatibilityIndex { get; set; }

        /// <summary>
        /// Gets or sets the maximum compatibility index.
        /// </summary>
        uint MaximumCompatibilityIndex { get; set; }
    }
}
