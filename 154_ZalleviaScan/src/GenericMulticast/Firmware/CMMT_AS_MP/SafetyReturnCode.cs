/*
 * Gives two outcomes: Abort as 0, and so the default value, and Proceed as 1.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP
{
    public enum SafetyReturnCode
    {
        Abort = 0,
        Proceed
    }
}
