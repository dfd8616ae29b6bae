namespace Zallevia.InteractiveGraphics.AxisSlider.LinearAxisSlider
{
    /// <summary>
    /// Only the member names are shown here; any drawing for each shape is done elsewhere.
    /// </summary>
    public enum GraspType { Sqare, Target, Circle, AxisCross, Reference, Scala, };
}
