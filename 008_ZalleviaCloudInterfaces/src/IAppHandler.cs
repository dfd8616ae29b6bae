/*
 * Declares app lookups, by culture alone or by manufacturer, part number and type code, each
 * returning AppInfo lists grouped under string keys. It also declares a download with progress and
 * retry settings, and it inherits the cloud availability check.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IAppHandler : ICloudAvailabilityHandler
    {
        Task<Dictionary<string, List<AppInfo>>> GetAppsByCultureJsonAsync(string cultureCode);
        Task<Dictionary<string, List<AppInfo>>> GetAllAppsForParametersAsync(string cultureCode, string manufacturerName, string partNumber, string typeCode);
        Task<ServiceResult<string>> DownloadAppAsync(string url, string saveFolder, IProgress<double> progress = null, int maxRetries = 3, int delayBetweenRetriesMs = 2000, System.Threading.CancellationToken ct = default);
    }
}
