namespace Zallevia.Commissioning.Common.Interfaces.TimeMeasurement
{
    /// <summary>
    /// Holds informations about a [Start/End] time - event.
    /// </summary>
    public interface ITimeMeasureInformation
    {
        /// <summary>
        /// The start time (value) of the Time-Measured event
        /// </summary>
        long Start { get; }

        /// <summary>
        /// The end time (value) of the Time-Measured event
        /// </summary>
        long End { get; }

        /// <summary>
        /// The duration of time-measured event
        /// </summary>
        long Duration { get; }

        /// <summary>
        /// The calculated DateTime-Ticks between Start and End
        /// </summary>
        long DurationTicks { get; }

        /// <summary>
        /// The measured item to identify the respective item
        /// </summary>
        string MeasuredItem { get; }

        /// <summary>
        /// Some more information about the Time-Measured event
        /// </summary>
        string DisplayText { get; }
    }
}
