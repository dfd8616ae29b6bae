/*
 * Contract for finding app packages that match a culture, manufacturer name, part number and type
 * code, and for downloading one from a URL into a folder. The download reports progress through a
 * callback and takes maxRetries (default 3) and a delay between retries (default 2000 ms).
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade.Interfaces
{
    public interface IAppHandler
    {
        Task<List<AppModel>> GetAllAppsForParametersAsync(
            string cultureCode,
            string manufacturerName,
            string partNumber,
            string typeCode,
            CancellationToken ct = default);

        Task<ServiceResult<string>> DownloadAppAsync(
            string url,
            string saveFolder,
            Action<double> progress,
            int maxRetries = 3,
            int delayBetweenRetriesMs = 2000,
            CancellationToken ct = default);
    }
}
