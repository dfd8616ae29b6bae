namespace Zallevia.Tool.Drives.Interfaces.Configuration
{
    /// <summary>
    /// Outcome of a simulation; OpenShaft and Defaults share their names with SimulationType
    /// values.
    /// </summary>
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
