/*
 * Settable simulation inputs: an integer closed-loop adjustment, the SimulationType, and two flags
 * for overriding the closed-loop set values.
 */
namespace Zallevia.Tool.Drives.Interfaces.Configuration
{
    public interface ISimulationArgs
    {
        int ClosedLoopAdjustment { get; set; }

        SimulationType SimulationType { get; set; }

        bool OverrideClosedLoopSetValues { get; set; }

        bool OverrideOnlyCurrentControlClosedLoopSetValues { get; set; }
    }
}
