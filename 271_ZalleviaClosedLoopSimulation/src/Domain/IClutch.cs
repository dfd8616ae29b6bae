/*
 * Gives a clutch's inertia and stiffness, always present, plus optional pole values and damping.
 */
namespace Zallevia.ClosedLoopSimulation.Domain
{
    public interface IClutch
    {
        double MomentOfInertia { get; }
        double TorsionalStiffness { get; }

        double? MomentOfInertiaPole { get; }
        double? TorsionalStiffnessPole { get; }

        double? Damping { get; }
    }
}
