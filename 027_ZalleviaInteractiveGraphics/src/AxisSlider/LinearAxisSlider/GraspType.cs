namespace Zallevia.InteractiveGraphics.AxisSlider.LinearAxisSlider
{
    /// <summary>
    /// Only the member names are shown here; any drawing for each shape is done elsewhere.
    /// </summary>
    public enum GraspType
    {
        Sqare, Target, Circle, AxisCross, Reference, Scala,
        // Grips the axis page of the drives UI (067) gives its thumbs: at the right or left end of the stroke, or centred
        // (values chosen because no file names them)
        RightEnd,
        LeftEnd,
        Center,
    };
}
