namespace Zallevia.Tool.Drives.Interfaces.Configuration
{
    /// <summary>
    /// Kind of simulation to run.
    /// </summary>
    public enum SimulationType
    {
        ClosedLoop,
        OpenShaft,
        Defaults
    }
}
