/*
 * Exposes a mounting kit's clutch, the interface's single member.
 */
namespace Zallevia.ClosedLoopSimulation.Domain
{
    public interface IMountingKit
    {
        IClutch Clutch { get; }
    }
}
