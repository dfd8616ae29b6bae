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
    }
}
