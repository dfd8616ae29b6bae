/*
 * Kinds of simulation to run; ClosedLoop is first and so the default.
 */
namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ControlLoopCalculation
{
    public enum SimulationType
    {
        ClosedLoop,
        OpenShaft,
        Defaults
    }
}
