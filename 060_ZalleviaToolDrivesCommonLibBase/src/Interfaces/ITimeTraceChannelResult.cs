namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    using System.ComponentModel;

    /// <summary>
    /// Computed Result Values
    /// </summary>
    public interface ITimeTraceChannelResult : ITraceChannelResult, INotifyPropertyChanged
    {
        /// <summary>
        /// send time ticks
        /// </summary>
        double SampleTime { get; }

        /// <summary>
        /// read sample elements
        /// </summary>
        uint SampleCount { get; }
    }
}
