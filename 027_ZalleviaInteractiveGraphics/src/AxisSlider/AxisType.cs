namespace Zallevia.InteractiveGraphics.AxisSlider
{
    /// <summary>
    /// Kind of motion an axis slider represents.
    /// </summary>
    public enum AxisType
    {
        Slide,
        Zylinder,
        Rotative,
        // Names the axis page of the drives UI (067) uses: a linear axis slides, a 360° axis turns; a gear rack is an axis of its own
        // (its value is chosen because no file names it)
        Linear = Slide,
        Angle360 = Rotative,
        GearRack = Rotative + 1,
    }
}
