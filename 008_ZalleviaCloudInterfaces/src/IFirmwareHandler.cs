/*
 * Declares the same job lifecycle as the availability handler but returns FirmwareInfo lists as
 * job content. It also inherits the cloud availability check.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IFirmwareHandler : ICloudAvailabilityHandler
    {
        Task<List<Job>> GetJobsAsync(CancellationToken cancellationToken);
        Task<Job> GetJobAsync(long id, CancellationToken cancellationToken);
        Task<List<FirmwareInfo>> GetJobContentAsync(long id, CancellationToken cancellationToken);
        Task<Job> PostJobAsync(List<Configuration> configurations, CancellationToken cancellationToken);
        Task DeleteJobAsync(long id, CancellationToken cancellationToken);
    }
}
