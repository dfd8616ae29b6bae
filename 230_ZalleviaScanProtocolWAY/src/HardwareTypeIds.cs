/*
 * Names the numeric hardware type identifiers, one through nine.
 */
namespace Zallevia.Scan.Protocol.WAY
{
    /// <summary>
    /// Zero has no member, so a default value matches none.
    /// </summary>
    public enum HardwareTypeIds
    {
        WAY = 1,
        FED = 2,
        CDPX = 3,
        RESERVED_CPX_FB34 = 4,
        CPX_FB = 5,
        CPX_CEC = 6,
        FEC = 7,
        RESERVED_CPX_FB35 = 8,
        RESERVED_CPX_FB33 = 9
    }
}
