namespace Zallevia.InteractiveGraphics.AxisSlider
{
    public enum StrokeType
    {
        /// <summary>
        /// Each name pairs a start cap with an end cap; None covers both ends.
        /// </summary>
        None, StartEndShort, StartEndLong, StartNoneEndShort, StartNoneEndLong,
        StartShortEndNone, StartLongEndNone
    }
}
