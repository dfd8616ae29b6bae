namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ControlLoopCalculation
{
    /// <summary>
    /// Options that steer one run of the control loop calculation; one instance is passed to both
    /// CalculateControlLoop and CalculatePositionControl.
    /// </summary>
    public interface ISimulationArgs
    {
        /// <summary>
        /// Gets or sets the closed loop adjustment.
        /// </summary>
        int ClosedLoopAdjustment { get; set; }

        /// <summary>
        /// Gets or sets the type of the simulation.
        /// </summary>
        SimulationType SimulationType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [override closed loop set values].
        /// </summary>
        bool OverrideClosedLoopSetValues { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [override control only CLS_set values].
        /// </summary>
        bool OverrideOnlyCurrentControlClosedLoopSetValues { get; set; }
    }
}
