using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    /// Device apps of the ID service: lists per culture or per product, and the download of one app file.
    /// </summary>
    public class AppHandler : HandlerBase, IAppHandler
    {
        public Task<Dictionary<string, List<AppInfo>>> GetAppsByCultureJsonAsync(string cultureCode)
        {
            return GetOrThrowAsync<Dictionary<string, List<AppInfo>>>(Query(("culture", cultureCode)), CancellationToken.None);
        }

        public Task<Dictionary<string, List<AppInfo>>> GetAllAppsForParametersAsync(string cultureCode, string manufacturerName, string partNumber, string typeCode)
        {
            return GetOrThrowAsync<Dictionary<string, List<AppInfo>>>("search" + Query(("culture", cultureCode), ("manufacturer", manufacturerName),
                ("partnumber", partNumber), ("typecode", typeCode)), CancellationToken.None);
        }

        public async Task<ServiceResult<string>> DownloadAppAsync(string url, string saveFolder, IProgress<double> progress = null, int maxRetries = 3, int delayBetweenRetriesMs = 2000, CancellationToken ct = default)
        {
            var uri = new Uri(url);
            var target = Path.Combine(saveFolder, Path.GetFileName(uri.LocalPath));
            HttpStatusCode status = 0;
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    using (var response = await Client.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead, ct))
                    {
                        status = response.StatusCode;
                        if (response.IsSuccessStatusCode)
                        {
                            Directory.CreateDirectory(saveFolder);
                            var total = response.Content.Headers.ContentLength ?? -1;
                            using (var source = await response.Content.ReadAsStreamAsync())
                            using (var file = File.Create(target))
                            {
                                var buffer = new byte[81920];
                                long done = 0;
                                int read;
                                while ((read = await source.ReadAsync(buffer, 0, buffer.Length, ct)) > 0)
                                {
                                    await file.WriteAsync(buffer, 0, read, ct);
                                    done += read;
                                    if (total > 0) progress?.Report(100.0 * done / total);
                                }
                            }

                            progress?.Report(100.0);
                            return new ServiceResult<string> { Data = target, ResponseInfo = new HttpResponseInfo(uri, status, HttpRequestStatusType.Complete) };
                        }

                        // Only server-side failures are worth another try; a 4xx answer stays the same.
                        if ((int)status < 500 || attempt >= maxRetries)
                            return new ServiceResult<string> { ResponseInfo = new HttpResponseInfo(uri, status, HttpRequestStatusType.Error) };
                    }
                }
                catch (HttpRequestException) when (attempt < maxRetries)
                {
                    // transport failure: try again after the delay
                }

                await Task.Delay(delayBetweenRetriesMs, ct);
            }
        }

        public async Task<bool> CheckCloudAvailability()
        {
            try
            {
                var (_, httpStatus) = await HttpAction(CancellationToken.None, Query(("culture", "en")));
                return httpStatus == HttpStatusCode.OK;
            }
            catch (HttpRequestException)
            {
                return false;
            }
            catch (TimeoutException)
            {
                return false;
            }
        }
    }
}
