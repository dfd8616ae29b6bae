/*
 * Declares a job lifecycle in which configurations are posted to create a Job, and jobs are then
 * listed, read, queried for their UpdateInfo content and deleted by their long Id.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IAvailabilityHandler
    {
        Task<List<Job>> GetJobsAsync(CancellationToken cancellationToken);
        Task<Job> GetJobAsync(long id, CancellationToken cancellationToken);
        Task<List<UpdateInfo>> GetJobContentAsync(long id, CancellationToken cancellationToken);
        Task<Job> PostJobAsync(List<Configuration> configurations, CancellationToken cancellationToken);
        Task DeleteJobAsync(long id, CancellationToken cancellationToken);
        /// <summary>
        /// Unlike the job calls, this takes no cancellation token and returns the date as a string.
        /// </summary>
        Task<string> GetReleaseDateAsync(string toolGuid, string versionNumber);
    }
}
