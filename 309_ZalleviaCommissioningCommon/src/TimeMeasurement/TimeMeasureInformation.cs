/*
 * Records one timed item as start and end tick counts, derives its duration in ticks and in whole
 * milliseconds, and formats a line for display.
 */
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;

namespace Zallevia.Commissioning.Common.TimeMeasurement
{
    public class TimeMeasureInformation : ITimeMeasureInformation
    {
        public TimeMeasureInformation(long start, long end, string measuredItem)
        {
            Start = start;
            End = end;
            MeasuredItem = measuredItem;
        }

        public long Start { get; }
        public long End { get; }
        /// <summary>
        /// Treats 10,000 ticks as one millisecond and truncates toward zero, so a span of 25,000
        /// ticks gives 2.
        /// </summary>
        public long Duration => (End - Start) / 10000; //To display ms precision
        public long DurationTicks => End - Start; //To display ticks
        public string MeasuredItem { get; }

        public string DisplayText => $"measured item: {MeasuredItem}, start: {Start}, end: {End}, duration: {Duration} ms";
    }
}
