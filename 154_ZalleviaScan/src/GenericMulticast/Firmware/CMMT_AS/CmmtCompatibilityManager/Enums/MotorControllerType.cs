/*
 * Motor controller variants, with Undefined as the zero default.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.Enums
{
    public enum MotorControllerType
    {
        Undefined,
        As,
        St,
    }
}
