/*
 * Sixteen-bit file type codes numbered 0 to 5, with Firmware being 1.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager.Enums
{
    public enum ControllerFileType : ushort
    {
        ParameterSet = 0x0000,
        Firmware = 0x0001,
        DeviceInfo = 0x0002,
        DeviceInfoPacket = 0x0003,
        ReleaseNotes = 0x0004,
        AppData = 0x0005
    }
}
