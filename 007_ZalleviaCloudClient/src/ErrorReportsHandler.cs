using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    /// Error reports of the projects portal: announce a report (the answer holds the upload address) and list them.
    /// </summary>
    public class ErrorReportsHandler : HandlerBase, IErrorReportsHandler
    {
        public async Task<ServiceResult<ResourceInfo>> PostReportAsync(PostErrorReportInfo report, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default)
        {
            var (content, httpStatus) = await HttpAction(cancellationToken, "", ActionMode.Post, JsonConvert.SerializeObject(report));
            return new ServiceResult<ResourceInfo>
            {
                ResponseInfo = new HttpResponseInfo(BaseUri, "", httpStatus),
                Data = httpStatus == HttpStatusCode.Created || httpStatus == HttpStatusCode.OK ? JsonConvert.DeserializeObject<ResourceInfo>(content) : null
            };
        }

        public Task<ServiceResult<ErrorReportInfosWithHeader>> GetAllReportsAsync(CancellationToken cancellationToken = default)
        {
            return GetResultAsync<ErrorReportInfosWithHeader>("", cancellationToken);
        }
    }
}
