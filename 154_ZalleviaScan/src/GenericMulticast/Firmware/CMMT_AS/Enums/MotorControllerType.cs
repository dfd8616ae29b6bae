/*
 * Motor controller variants, with 0 as Undefined.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums
{
    public enum MotorControllerType
    {
        Undefined = 0x00,
        As = 0x01,
        St = 0x02,
        Mp = 0x03
    }
}
