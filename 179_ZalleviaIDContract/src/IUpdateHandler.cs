/*
 * Asynchronous contract with the same list, fetch, post and delete calls as IAvailabilityHandler,
 * applied to update jobs.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ID.Contract
{
    public interface IUpdateHandler
    {
        Task<List<Job>> GetJobsAsync(CancellationToken cancellationToken);

        Task<Job> GetJobAsync(long id, CancellationToken cancellationToken);

        /// <summary>
        /// Returns a single Content blob reference rather than a list of UpdateInfo.
        /// </summary>
        Task<Content> GetJobContentAsync(long id, CancellationToken cancellationToken);

        Task<Job> PostJobAsync(List<Configuration> configurations, CancellationToken cancellationToken);

        Task DeleteJobAsync(long id, CancellationToken cancellationToken);
    }
}
