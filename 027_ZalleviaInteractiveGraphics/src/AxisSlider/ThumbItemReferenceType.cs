namespace Zallevia.InteractiveGraphics.AxisSlider
{
    /// <summary>
    /// Same three Refere names as MeasureArrowVisibility, which adds Hidden in front.
    /// </summary>
    public enum ThumbItemReferenceType
    {
        RefereScala,
        RefereExtrema,
        RefereDistance,
        // The side of the axis the drives UI (067) puts its software limit and reference thumbs on
        Positive,
        Negative,
    }
}
