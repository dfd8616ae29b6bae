/*
 * Two mounting orientations; Horizontal, value zero, is the enum default.
 */
namespace Zallevia.ClosedLoopSimulation.Domain
{
    public enum Orientation
    {
        Horizontal,
        Vertical
    }
}
