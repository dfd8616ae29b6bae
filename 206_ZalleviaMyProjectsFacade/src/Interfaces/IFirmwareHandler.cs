/*
 * Contract for firmware records: fetching them for configurations supplied by a caller's async
 * delegate, keeping the local store in step through add, update, delete and hash checks, and
 * asking whether the cloud can be reached.
 */
using Zallevia.Cloud.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade.Interfaces
{
    public interface IFirmwareHandler
    {
        /// <summary>
        /// The configurations arrive as a delegate rather than a list, so the implementation
        /// decides when, or whether, to call it.
        /// </summary>
        Task<FirmwareResult> GetFirmwareAsync(Func<Task<List<Configuration>>> getConfigurationsAsync,
        ItemLocationType locationType = ItemLocationType.Local,
        CancellationToken cancellationToken = default, TimeSpan pollInterval = default);

        Task AddFirmwareLocallyAsync(FirmwareModel firmware, CancellationToken cancellationToken = default);

        Task UpdateFirmwareLocallyAsync(FirmwareModel oldFirmware, FirmwareModel newFirmware = null, CancellationToken cancellationToken = default);
        
        Task DeleteFirmwareLocallyAsync(Guid firmwareId, CancellationToken cancellationToken = default);
        Task EnsureHashesLocallyAsync(CancellationToken cancellationToken = default);

        Task<bool> CheckCloudAvailability();
    }
}
