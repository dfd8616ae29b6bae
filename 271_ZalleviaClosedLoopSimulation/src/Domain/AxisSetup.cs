/*
 * Names three axis setups; Standard, value zero, is the default.
 */
namespace Zallevia.ClosedLoopSimulation.Domain
{
    public enum AxisSetup
    {
        Standard,
        Guided,
        Synchronized
    }
}
