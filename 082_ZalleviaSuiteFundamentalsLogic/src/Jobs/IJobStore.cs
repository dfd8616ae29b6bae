using System.Collections.Generic;

namespace Zallevia.SuiteFundamentals.Logic.Jobs
{
    /// <summary>
    /// A store of background jobs.
    /// </summary>
    public interface IJobStore
    {
        /// <summary>
        /// Gets the list of available jobs.
        /// </summary>
        IEnumerable<IJob> GetJobs();

        /// <summary>
        /// Adds specified job.
        /// </summary>
        /// <returns>
        /// <c>true</c> if job was added. If job is missing it returns <c>false</c>.
        /// </returns>
        bool AddJob(IJob job);

        /// <summary>
        /// Removes specified job.
        /// </summary>
        /// <returns>
        /// <c>true</c> if job was removed. If job is missing it returns <c>false</c>.
        /// </returns>
        bool RemoveJob(IJob job);
    }
}
