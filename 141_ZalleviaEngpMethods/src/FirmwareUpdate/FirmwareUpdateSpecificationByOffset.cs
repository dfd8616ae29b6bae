namespace Zallevia.Engp.Methods.FirmwareUpdate
{
    using System;

    /// <summary>
    /// Specifies a device to update and the location of its new firmware.
    /// </summary>
    [Serializable]
    public struct FirmwareUpdateSpecificationByOffset
    {
        /// <summary>
        /// Gets or sets the logic address of the device.
        /// </summary>
        public ushort LogicAddress { get; set; }

        /// <summary>
        /// Gets or sets the offset of the new firmware in the FFWP file.
        /// </summary>
        public uint FFWPOffset { get; set; }
    }
}
