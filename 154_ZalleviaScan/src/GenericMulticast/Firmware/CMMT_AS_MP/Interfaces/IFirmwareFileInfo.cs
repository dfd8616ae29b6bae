using System.Collections.Generic;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces
{
    /// <summary>
    ///     Interface for the CMMT_AS_MP Firmware File
    /// </summary>
    public interface IFirmwareFileInfo
    {
        #region Identification

        /// <summary>
        ///     Gets the file identifier
        /// </summary>
        string FileIdentifier { get; }

        /// <summary>
        ///     Checks if the file identifier is valid
        /// </summary>
        bool IsFileIdentifierValid { get; }

        #endregion

        #region Firmware version

        /// <summary>
        ///     Gets the firmware version major version.
        /// </summary>
        uint MajorVersion { get; }

        /// <summary>
        ///     Gets the firmware version minor version.
        /// </summary>
        uint MinorVersion { get; }

        /// <summary>
        ///     Gets the version as string.
        /// </summary>
        string FirmwareVersion { get; }

        #endregion

        #region Protocol related

        /// <summary>
        ///     Gets the block count to send.
        /// </summary>
        uint BlockCount { get; }

        #endregion

        #region Firmware application data

        /// <summary>
        ///     Gets the noc code of the firmware file.
        /// </summary>
        string NOC { get; }

        /// <summary>
        ///     Gets the crc of the firmware file.
        /// </summary>
        uint Crc { get; }

        /// <summary>
        ///     Gets or sets the minimum compatibility index.
        /// </summary>
        uint MinimumCompatibilityIndex { get; set; }

        /// <summary>
        ///     Gets or sets the maximum compatibility index.
        /// </summary>
        uint MaximumCompatibilityIndex { get; set; }

        /// <summary>
        /// Unlike the CMMT_AS interface, this flag has a setter.
        /// </summary>
        bool IsDeviceTypeCompatible { get; set; }

        /// <summary>
        /// Product identifiers carried by the firmware file, exposed as read-only.
        /// </summary>
        IReadOnlyCollection<ProductIdentifier> ProductIdentifiers { get; }

        #endregion
    }
}
