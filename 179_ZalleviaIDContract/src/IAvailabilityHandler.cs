/*
 * Asynchronous contract to list, fetch, create (from Configuration values) and delete availability
 * jobs by long id, each call cancellable.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ID.Contract
{
    public interface IAvailabilityHandler
    {
        Task<List<Job>> GetJobsAsync(CancellationToken cancellationToken);

        Task<Job> GetJobAsync(long id, CancellationToken cancellationToken);

        /// <summary>
        /// Unlike the update handler, a job's content here is a list of UpdateInfo.
        /// </summary>
        Task<List<UpdateInfo>> GetJobContentAsync(long id, CancellationToken cancellationToken);

        Task<Job> PostJobAsync(List<Configuration> configurations, CancellationToken cancellationToken);

        Task DeleteJobAsync(long id, CancellationToken cancellationToken);
    }
}
