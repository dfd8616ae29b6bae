/*
 * Control unit variants, with 0 as Undefined.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums
{
    public enum ControlUnitType
    {
        Undefined = 0x00,
        None = 0x01,
        NoDisplay = 0x02,
        WithDisplay = 0x03
    }
}
