/*
 * Defines the file kinds as unsigned 16-bit codes; code 4 is unassigned.
 */
namespace Zallevia.Tool.CmmtAs.Communication
{
    internal enum FileType : ushort
    {
        ParameterSet = 0,
        Firmware = 1,
        DeviceInfo = 2,
        DeviceInfoPacked = 3,
        ToolData = 5,
        LicenseFile = 6,
    }
}
