/*
 * Declares the update job lifecycle. Unlike the availability and firmware handlers, job content
 * comes back as a single Content for download, and availability is checked through its own
 * CheckCloudAvailable.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IUpdateHandler
    {
        Task<List<Job>> GetJobsAsync(CancellationToken cancellationToken);
        Task<Job> GetJobAsync(long id, CancellationToken cancellationToken);
        Task<Content> GetJobContentAsync(long id, CancellationToken cancellationToken);
        Task<Job> PostJobAsync(List<Configuration> configurations, CancellationToken cancellationToken);
        Task DeleteJobAsync(long id, CancellationToken cancellationToken);
        Task<bool> CheckCloudAvailable();
    }
}
