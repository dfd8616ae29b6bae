/*
 * Simulation outcome codes. Ok to Defaults take the values 0 to 5, and Error shares 3 with
 * Simulationerror, so the two can't be told apart. The remaining members follow Defaults as 6 to
 * 10.
 */
namespace Zallevia.Tool.Drives.Interfaces.Configuration
{
    public enum SimulationResult
    {
        Ok,
        InvalidData,
        UnsupportedConfiguration,
        Simulationerror,
        OpenShaft,
        Defaults,
        // Results the logic (066) gives its automatic and manual simulations
        Error = Simulationerror,
        AutomaticSimulated = Defaults + 1,
        ManuelSimulated = Defaults + 2,
        AutomaticManuelSimulationFailed = Defaults + 3,
        ManuelFailed = Defaults + 4,
        AutomaticParametersNotCompatible = Defaults + 5,
    }
}
