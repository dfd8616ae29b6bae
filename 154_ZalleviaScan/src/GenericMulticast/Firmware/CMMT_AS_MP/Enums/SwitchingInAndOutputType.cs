/*
 * Names NPN or PNP switching; zero, the default, means undefined.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    public enum SwitchingInAndOutputType
    {
        Undefined   = 0,
        Npn         = 1,    // NPN
        Pnp         = 2,    // PNP
    }
}
