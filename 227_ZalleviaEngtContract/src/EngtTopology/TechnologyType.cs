/*
 * Technology kinds; None is the zero default and no member has the value 2.
 */
namespace Zallevia.Engt.Contract.EngtTopology
{
    public enum TechnologyType
    {
        None = 0,
        Ap = 1,
        Socket = 3,
        Pn = 4,
        Ec = 5,
        FreeRtosSockHandle = 6,
        BsdSockHandle = 7,
        Misc16bit = 8,
        Misc32bit = 9
    }
}
