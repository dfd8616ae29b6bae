/*
 * Exposes three optional gear values; any of them may be null.
 */
namespace Zallevia.ClosedLoopSimulation.Domain
{
    public interface IGear
    {
        int? MechanicalConnections { get; }

        double? TorsionalStiffness { get; }

        double? MomentOfInertiaMotor { get; }
    }
}
