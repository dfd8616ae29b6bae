/*
 * Contract that UpdateHandler implements: start an update job for configurations and poll it to an
 * UpdateResult, resume polling an existing job by id, and check whether the cloud is available.
 */
using Zallevia.Cloud.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade.Interfaces
{
    public interface IUpdateHandler
    {
#region updates
        Task<UpdateResult> GetUpdateContentAsync(List<Configuration> configurations, 
            CancellationToken cancellationToken = default, TimeSpan pollInterval = default);
        
        Task<UpdateResult> GetRunningUpdateContentAsync(long id, 
            CancellationToken cancellationToken = default, TimeSpan pollInterval = default);

        Task<bool> CheckCloudAvailable();
#endregion
    }
}
