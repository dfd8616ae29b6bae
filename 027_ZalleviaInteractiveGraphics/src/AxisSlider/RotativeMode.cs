namespace Zallevia.InteractiveGraphics.AxisSlider
{
    /// <summary>
    /// Degree is the first member, so an unset mode reads as Degree.
    /// </summary>
    public enum RotativeMode
    {
        Degree,
        Revolutions,
        Pointer = Degree, // the name RotativeTickListConverter reads for the degree mode
        MultiTurnAxis = Revolutions // the name the axis page of the drives UI (067) gives an axis counted in revolutions
    }
}
