/*
 * Control unit options; the zero default Undefined is distinct from None.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.Enums
{
    public enum ControlUnitType
    {
        Undefined,
        None,
        NoDisplay,
        WithDisplay,
    }
}
