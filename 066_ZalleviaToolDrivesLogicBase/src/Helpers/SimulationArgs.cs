/*
 * Carries closed-loop simulation settings; by default it uses dynamic simulation, no set-value
 * override and a closed-loop adjustment of 50.
 */
using Zallevia.Tool.Drives.Interfaces.Configuration;

namespace Zallevia.Tool.Drives.LogicBase.Helpers
{
    public class SimulationArgs : ISimulationArgs
    {

        #region Constructors

        /// <summary>
        /// OverrideOnlyCurrentControlClosedLoopSetValues is not set here and so starts as false,
        /// whatever the arguments.
        /// </summary>
        public SimulationArgs(bool overrideClosedLoopSetValues = false, int closedLoopAdjustment = 50)
        {
            OverrideClosedLoopSetValues = overrideClosedLoopSetValues;
            ClosedLoopAdjustment = closedLoopAdjustment;
            SimulationType = SimulationType.Dynamic;
        }
        #endregion Constructors

        public int ClosedLoopAdjustment { get; set; }
        public SimulationType SimulationType { get; set; }
        public bool OverrideClosedLoopSetValues { get; set; }
        public bool OverrideOnlyCurrentControlClosedLoopSetValues { get; set; }
    }
}
