/*
 * Records the start and end of a measured item as tick counts and derives its length and a display
 * line.
 */
namespace Zallevia.Tool.Drives.CommonLibBase
{
    public class TimeMeasureInformation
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
        /// Treats one unit as a 100-nanosecond tick, 10,000 per millisecond, and truncates: 25,000
        /// ticks give 2 ms.
        /// </summary>
        public long Duration { get { return (this.End - this.Start) / 10000; } }
        public long DurationTicks { get { return this.End - this.Start; } }
        public string MeasuredItem { get; }
        public string DisplayText { get { return string.Format("measured item: {0}, start: {1}, end: {2}, duration: {3} ms", this.MeasuredItem, this.Start, this.End, this.Duration); } }
    }
}
