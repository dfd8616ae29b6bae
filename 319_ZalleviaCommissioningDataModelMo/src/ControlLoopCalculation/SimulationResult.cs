/*
 * Outcomes a simulation can report; Ok is first, so it is the default value.
 */
namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ControlLoopCalculation
{
    public enum SimulationResult
    {
        Ok,
        InvalidData,
        UnsupportedConfiguration,
        Simulationerror,
        OpenShaft,
        Defaults
    }
}
