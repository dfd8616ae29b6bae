namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using CommonLibBase.Interfaces;

    /// <summary>
    /// Definition of the properties of a time  trace channel result.
    /// </summary>
    public interface ITimeTraceChannelResult : ITraceChannelResult
    {
        #region Public Properties

        /// <summary>
        /// Sample time in us.
        /// </summary>
        double SampleTime { get; }

        /// <summary>
        /// Sample count in quantity.
        /// </summary>
        uint SampleCount { get; }

        #endregion Public Properties
    }
}
