namespace Zallevia.InteractiveGraphics.AxisSlider
{
    /// <summary>
    /// Same three Refere names as MeasureArrowVisibility, which adds Hidden in front.
    /// </summary>
    public enum ThumbItemReferenceType
    {
        RefereScala,
        RefereExtrema,
        RefereDistance
    }
}
