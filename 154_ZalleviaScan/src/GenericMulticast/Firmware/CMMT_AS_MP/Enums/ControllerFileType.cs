namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    /// <summary>
    /// Describes the ID of each file type
    /// </summary>
    public enum ControllerFileType
    {
        /// <summary>
        /// Each member's number is the file type ID sent to the drive, so reordering or renumbering
        /// changes what is transferred.
        /// </summary>
        ParameterSet = 0,           // ID = 0  | Recommended extension: * .cfgv1    (ASCII)
        Firmware = 1,               // ID = 1  | Necessary file extension     : * .zfw      (Zallevia Firmware file: ZIP archive with electronic files: FW bundle, Bootloader, MLFB field)
        DeviceInfo = 2,             // ID = 2  | Recommended extension         : * .xml
        DeviceInfoPacked = 3,       // ID = 3  | Recommended extension         : * .pi       (ZIP with electronic file: Device information XML)
        ReleaseNotes = 4,           // ID = 4  | Recommended extension         : * .txt      (ASCII or UTF-8 with Bom)
        AppData = 5,                // ID = 5  | Recommended extension         : * .app      (ZIP archive with electronic file(s): Application file(s))
        OpenSourceLicenses = 6,     // ID = 6  | Recommended extension         : * .txt      (ASCII or UTF-8 with Bom)
        ParameterPackage = 7,       // ID = 7  | Recommended extension         : * .cfgz     (ZIP archive with electronic file(s): Extension parameter file(s) in XML format)
        /// <summary>
        /// NoFile is ushort.MaxValue - 1, which is 65534, yet the enum's underlying type is int.
        /// Writing it into a 16-bit field keeps the value unchanged.
        /// </summary>
        NoFile = ushort.MaxValue - 1
    }
}
