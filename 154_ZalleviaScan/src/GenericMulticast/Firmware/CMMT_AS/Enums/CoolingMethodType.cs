/*
 * Cooling variants, with 0 as Undefined.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums
{
    public enum CoolingMethodType
    {
        Undefined = 0x00,
        InternalHeatsink = 0x01,
        ExternalHeatsink = 0x02
    }
}
