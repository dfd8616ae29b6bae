/*
 * Lists control unit variants from 0 to 3, with Undefined as the zero default of the type.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    public enum ControllerUnitType : int
    {
        Undefined = 0,

        None = 1,

        NoDisplay = 2,

        WithDisplay = 3
    }
}
