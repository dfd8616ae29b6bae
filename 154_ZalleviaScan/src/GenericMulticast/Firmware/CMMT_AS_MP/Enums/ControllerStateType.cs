/*
 * Marks a state as unused, request or response, stored as an int from 0 to 2.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    public enum ControllerStateType : int
    {
        Unused = 0,

        Request = 1,

        Response = 2
    }
}
