namespace Zallevia.InteractiveGraphics.AxisSlider
{
    /// <summary>
    /// Hidden is the first member, so a default-initialised value shows no measure arrow.
    /// </summary>
    public enum MeasureArrowVisibility
    {
        Hidden,
        RefereScala,
        RefereExtrema,
        RefereDistance,
    }
}
