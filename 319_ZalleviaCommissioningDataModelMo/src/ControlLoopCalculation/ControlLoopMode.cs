/*
 * Three control loop modes, numbered explicitly with Disabled as zero.
 */
namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ControlLoopCalculation
{
    public enum ControlLoopMode
    {
        Disabled = 0,
        OpenLoop = 1,
        ClosedLoop = 2
    }
}
