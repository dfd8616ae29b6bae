namespace Zallevia.Tool.Common.Interfaces.TimeMeasurement
{
    /// <summary>
    /// Data object for time measurement.
    /// </summary>
    public class TimeMeasureInformation
    {
        /// <summary>
        /// Creates an instance of type <see cref="TimeMeasureInformation"/>.
        /// </summary>
        public TimeMeasureInformation(long start, long end, string measuredItem)
        {
            Start = start;
            End = end;
            MeasuredItem = measuredItem;
        }
        /// <summary>
        /// Start time of measurement.
        /// </summary>
        public long Start { get; }
        /// <summary>
        /// End time of measurement.
        /// </summary>
        public long End { get; }
        /// <summary>
        /// Duration of measurement in milliseconds.
        /// </summary>
        public long Duration => (End - Start) / 10_000;
        /// <summary>
        /// Duration of measurement in ticks.
        /// </summary>
        public long DurationTicks => End - Start;
        /// <summary>
        /// Name of the measured item.
        /// </summary>
        public string MeasuredItem { get; }

        /// <summary>
        /// Text that represents the current instance. Could be use for console output f. e.
        /// </summary>
        public string DisplayText
        {
            get
            {
                // The displayed duration is the truncated millisecond value, not ticks.
                var result = $"measured item: {MeasuredItem}, start: {Start}, end: {End}, duration: {Duration} ms";
                return result;
            }
        }
    }
}
