namespace Zallevia.Connection.Contract.Device.DeviceJob
{
    /// <summary>
    /// Describes device job states.
    /// </summary>
    public enum DeviceJobStateType
    {
        /// <summary>
        /// Not scheduled device job.
        /// </summary>
        NotScheduled,

        /// <summary>
        /// Pending device job.
        /// </summary>
        Pending,

        /// <summary>
        /// Running device job.
        /// </summary>
        Running,

        /// <summary>
        /// Finished device job.
        /// </summary>
        Finished,

        /// <summary>
        /// Canceled device job.
        /// </summary>
        Canceled,

        /// <summary>
        /// Device job ended with a warning.
        /// </summary>
        Warning,

        /// <summary>
        /// Device job ended with a error.
        /// </summary>
        Error,
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        Canceling,
        PartlySuccessful,
        Prioritized,
    }
}
