// The drives UI's autotuning start page (067) chooses the default stiffness of the drive train from the axis' force
// transfer principle and maps the closed loop adjustment slider per stiffness.
namespace Zallevia.ClosedLoopSimulation.Interfaces
{
    /// <summary>
    /// Stiffness class of the mechanics the closed loop is tuned for.
    /// </summary>
    public enum Stiffness
    {
        Low,
        Middle,
        High
    }
}
