/*
 * Byte state codes: 0 is unused, 1 is request and 2 is response.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager.Enums
{
    public enum ControllerStateType : byte
    {
        Unused = 0,
        Request = 1,
        Response = 2
    }
}
