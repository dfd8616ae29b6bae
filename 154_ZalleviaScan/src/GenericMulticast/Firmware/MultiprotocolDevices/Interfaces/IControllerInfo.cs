using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;

namespace Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces
{
    /// <summary>
    ///     Provides co controller category info.
    /// </summary>
    public interface IControllerInfo : IInfoBase
    {
        #region Identification

        /// <summary>
        ///     Gets or sets the controller number.
        /// </summary>
        uint ControllerPartNumber { get; set; }

        /// <summary>
        /// Checked against the file's minimum and maximum compatibility index.
        /// </summary>
        uint CompatibilityIndex { get; set; }

        #endregion


        #region Firmware version

        string FirmwareVersion { get; set; }

        /// <summary>
        /// The package version is held apart from the firmware version.
        /// </summary>
        string FirmwarePackageVersion { get; set; }

        #endregion

        #region Safety related

        /// <summary>
        ///     Gets the safety type.
        /// </summary>
        ControllerSafetyType SafetyType { get; }

        #endregion
    }
}
