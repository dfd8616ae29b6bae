namespace Zallevia.MyProjects.Datastore.Repositories
{
    /// <summary>
    /// Immutable snapshot of file usage, computed once in the constructor.
    /// </summary>
    public class Statistics : IStatistics
    {
        /// <summary>
        /// Creates a new set of statistics
        /// </summary>
        /// <param name="unusedBytes">Number of unused bytes</param>
        /// <param name="totalBytes">Total number of bytes</param>
        public Statistics(long unusedBytes, long totalBytes)
        {
            UnusedBytes = unusedBytes;
            TotalBytes = totalBytes;
            // A totalBytes of zero gives NaN or infinity, not an exception, since this is double
            // division. Example: 2808 unused of 10000 gives 0.7192.
            StorageEfficiency = (double)(TotalBytes - UnusedBytes) / TotalBytes;
        }

        /// <summary>
        /// Number of unused bytes
        /// </summary>
        public long UnusedBytes { get; }
        /// <summary>
        /// Total number of bytes
        /// </summary>
        public long TotalBytes { get; }

        /// <summary>
        /// Ratio of used bytes to total bytes.
        /// </summary>
        public double StorageEfficiency { get; }
    }
}
