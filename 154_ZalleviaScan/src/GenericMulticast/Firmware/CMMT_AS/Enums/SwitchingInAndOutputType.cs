/*
 * Switching input and output variants, NPN or PNP, with 0 as Undefined.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums
{
    public enum SwitchingInAndOutputType
    {
        Undefined = 0x00,
        Npn = 0x01,
        Pnp = 0x02
    }
}
