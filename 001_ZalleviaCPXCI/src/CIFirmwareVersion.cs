namespace Zallevia.CPX.CI {
    /// <summary>
    /// Firmware version
    /// </summary>
    public struct CIFirmwareVersion {
        /// <summary>
        /// CBUS Protocol
        /// </summary>
        public string Protocol;
        /// <summary>
        /// CBUS hex file version
        /// </summary>
        public string HexFile;
        /// <summary>
        /// CBUS revision level
        /// </summary>
        public string CBUSRevision;
        /// <summary>
        /// Operating system version
        /// </summary>
        public string OSVersion;
        /// <summary>
        /// Device name
        /// </summary>
        public string Name;
    }
}
