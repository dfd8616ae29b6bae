namespace Zallevia.Engp.Factory.Methods.FirmwareUpdate
{
    /// <summary>
    /// Firmware Identification file formats as defined in Engp.
    /// </summary>
    public enum FirmwareIdentificationFormat : ushort
    {
        /// <summary>
        /// Offset
        /// </summary>
        Offset = 0,
    }
}
