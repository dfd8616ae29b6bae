/*
 * Lists which Computation a computed channel's meta info names.
 */
namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations
{
    public enum Computation
    {
        BitMask,
        Multiplication,
        Offset
    }
}
