namespace Zallevia.InteractiveGraphics.AxisSlider
{
    public enum StrokeType
    {
        /// <summary>
        /// Each name pairs a start cap with an end cap; None covers both ends.
        /// </summary>
        None, StartEndShort, StartEndLong, StartNoneEndShort, StartNoneEndLong,
        StartShortEndNone, StartLongEndNone,
        // Line styles the axis page of the drives UI (067) draws its measuring arrow with
        Solid,
        Dot,
    }
}
