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
        // Names the logic (066) and UI (067) give the simulations: closed and open loop, the initial (default) one, and the manual, motor, dynamic and velocity runs
        Closed = ClosedLoop,
        Open = OpenShaft,
        Initial = Defaults,
        Manual = Defaults + 1,
        Motor = Defaults + 2,
        Dynamic = Defaults + 3,
        Velocity = Defaults + 4,
        // The run the first setup (063) calculates the closed loop with
        Acceleration = Defaults + 5,
    }
}
