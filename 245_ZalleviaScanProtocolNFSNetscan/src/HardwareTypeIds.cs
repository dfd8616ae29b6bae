/*
 * Maps 32-bit hardware type codes to named device kinds, with zero meaning undefined.
 */
namespace Zallevia.Scan.Protocol.NFSNetscan
{
    public enum HardwareTypeIds : uint
    {
        Undefined = 0,

        EMCA = 0x2080201,

        CMMO_ST = 0x704010F,
    }
}
