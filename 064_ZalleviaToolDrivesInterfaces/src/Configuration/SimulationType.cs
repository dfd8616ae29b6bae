namespace Zallevia.Tool.Drives.Interfaces.Configuration
{
    /// <summary>
    /// Kind of simulation to run.
    /// </summary>
    public enum SimulationType
    {
        ClosedLoop,
        OpenShaft,
        Defaults,
        // Names the logic (066) and UI (067) give the simulations: closed and open loop, the manual, dynamic and velocity runs;
        // the run of a configured drive chain (initial) is the closed loop, the one of a motor alone the open shaft
        Closed = ClosedLoop,
        Open = OpenShaft,
        Initial = ClosedLoop,
        Manual = Defaults + 1,
        Motor = OpenShaft,
        Dynamic = Defaults + 3,
        Velocity = Defaults + 4,
        // The run the first setup (063) calculates the closed loop with
        Acceleration = Defaults + 5,
    }
}
