/*
 * Names four ways a device can be added; values run 0 to 3 in declared order.
 */
namespace Zallevia.CoDeSys.Contract
{
    public enum AddDeviceMode
    {
        Append,

        Insert,

        Plug,

        Replace
    }
}
