namespace Zallevia.ClosedLoopSimulation
{
    /// <summary>
    /// Selects whether the drive runs under closed-loop control or is operated without it.
    /// </summary>
    public enum OperatingMode
    {
        Controlled,
        Operated,
        Nominal,
        Idealized,
        TorqueModeWithCurrentRipple,
        // the rotating open shaft the CMMO-ST's defaults simulate with
        Rotatory,
        // the EMCA's defaults simulate the open shaft started at once
        ImmediateStart
    }
}
