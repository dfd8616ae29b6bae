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
        // What the axis page of the drives UI (067) measures: nothing, from the zero point, to the negative limit, to the reference
        // (ZeroPoint, Negative and Reference: values chosen because no file names them)
        None = Hidden,
        ZeroPoint = RefereDistance + 1,
        Negative = RefereDistance + 2,
        Reference = RefereDistance + 3,
    }
}
