/*
 * Lists controller safety variants with the fixed values 1 and 3; no member has the value 2.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    public enum ControllerSafetyType
    {
        Unknown = -1,
        StandardSafety = 1,
        AdvancedSafety = 3
    }
}
