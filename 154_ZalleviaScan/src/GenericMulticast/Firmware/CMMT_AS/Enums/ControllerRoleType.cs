/*
 * Role codes as ushort, in steps of ten: 0x0A is 10 for Anybody up to 0x46, which is 70 for
 * Production.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums
{
    public enum ControllerRoleType : ushort
    {
        Undefined = 0x0000,
        Anybody = 0x000a,
        Observer = 0x0014,
        Operator = 0x001e,
        Engineer = 0x0028,
        SafetyEngineer = 0x0032,
        Administrator = 0x003c,
        Production = 0x0046
    }
}
