namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.Helpers
{
    /// <summary>
    /// Data transfer object, to save the measured time in the core.
    /// </summary>
    public class PlugInEssentialsTimeMeasureInformation
    {
        /// <param name="start">Start tick of the time measure.</param>
        /// <param name="end">end tick.of the time measure.</param>
        /// <param name="measuredItem">Name of the measured item.</param>
        public PlugInEssentialsTimeMeasureInformation(long start, long end, string measuredItem)
        {
            // Nothing checks that end is at or after start, so a swapped pair gives a negative
            // duration.
            Start = start;
            End = end;
            MeasuredItem = measuredItem;
        }

        /// <summary>
        /// Start timestamp for the measured thing. Ticks equal 100 ns.
        /// </summary>
        public long Start { get; }

        /// <summary>
        /// End tick.
        /// </summary>
        public long End { get; }

        /// <summary>
        /// Duration of the measured item.
        /// </summary>
        public long Duration { get => (End - Start) / 10000;  }

        /// <summary>
        /// Duration of the measured item in ticks.
        /// </summary>
        public long DurationTicks { get => End - Start; }

        /// <summary>
        /// Name of the measured item.
        /// </summary>
        public string MeasuredItem { get; }

        /// <summary>
        /// Gets the display text.
        /// </summary>
        /// <value>
        /// The display text.
        /// </value>
        public string DisplayText
        {
            // Duration is whole milliseconds from 10,000 ticks each, truncated toward zero, so
            // 9,999 ticks show as 0 ms and 25,000 ticks as 2 ms.
            get
            {
                // Start and End are shown as raw tick counts, not converted to milliseconds like
                // the duration.
                var displayString = $"measured item: {this.MeasuredItem}, start: {Start}, end: {End}, duration: {Duration} ms";
                return displayString;
            }
        }

    }
}
