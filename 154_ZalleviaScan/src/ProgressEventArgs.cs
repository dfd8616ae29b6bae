namespace Zallevia.Scan
{
    /// <summary>
    /// Contains information about device backup progress.
    /// </summary>
    public class ProgressEventArgs
    {
        /// <summary>
        /// Gets current progress value.
        /// </summary>
        public double CurrentProgressValue { get; private set; }

        /// <summary>
        /// Gets whether device have timed out or not.
        /// </summary>
        public bool Timeout { get; private set; }

        /// <summary>
        /// Only code in this assembly can raise progress, so subscribers receive these values and
        /// cannot build their own.
        /// </summary>
        internal ProgressEventArgs(double currentProgressValue, bool timeout)
        {
            // The value is stored as given; nothing here clamps it to a fixed range such as 0 to
            // 100.
            CurrentProgressValue = currentProgressValue;
            Timeout = timeout;
        }
    }
}
