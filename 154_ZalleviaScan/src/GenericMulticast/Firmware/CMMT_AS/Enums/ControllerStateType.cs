/*
 * One-byte message state: unused, request or response.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums
{
    public enum ControllerStateType : byte
    {
        Unused = 0x00,
        Request = 0x01,
        Response = 0x02
    }
}
