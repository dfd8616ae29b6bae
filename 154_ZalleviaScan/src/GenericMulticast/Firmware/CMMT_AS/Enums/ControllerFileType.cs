/*
 * File kinds stored as ushort, numbered 0x00 to 0x07, with NoFile set apart at 0xFFFE.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums
{
    public enum ControllerFileType : ushort
    {
        ParameterSet = 0x00,
        Firmware = 0x01,
        DeviceInfo = 0x02,
        DeviceInfoPacket = 0x03,
        ReleaseNotes = 0x04,
        AppData=0x05,
        OpenSourceLicenses=0x06,
        ParameterPackage=0x07,
        NoFile=0xfffe
    }
}
