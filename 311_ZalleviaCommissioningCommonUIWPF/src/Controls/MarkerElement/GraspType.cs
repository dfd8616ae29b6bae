/*
 * Six grasp shapes; default(GraspType) is Square, with value zero.
 */
namespace Zallevia.Commissioning.Common.UI.WPF.Controls.MarkerElement
{
    public enum GraspType
    {
        Square,
        Target,
        Circle,
        AxisCross,
        Reference,
        Scala
    }
}
