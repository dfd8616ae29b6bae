/*
 * Lists login outcomes: Success is 0, and Fail and Cancel follow as 1 and 2.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP
{
    public enum LoginReturnCode
    {
        Success = 0,
        Fail,
        Cancel
    }
}
