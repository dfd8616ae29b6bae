using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    /// Firmware jobs of the ID service: which firmware exists for the posted device configurations.
    /// </summary>
    public class FirmwareHandler : HandlerBase, IFirmwareHandler
    {
        public async Task<List<Job>> GetJobsAsync(CancellationToken cancellationToken)
        {
            var (content, httpStatus) = await HttpAction(cancellationToken);
            if (httpStatus == HttpStatusCode.OK)
                return ProxyJobs(content);
            throw new HttpRequestException(content);
        }

        public async Task<Job> GetJobAsync(long id, CancellationToken cancellationToken)
        {
            var (content, httpStatus) = await HttpAction(cancellationToken, id.ToString());
            if (httpStatus == HttpStatusCode.OK)
                return ProxyJob(content);
            throw new HttpRequestException(content);
        }

        public async Task<List<FirmwareInfo>> GetJobContentAsync(long id, CancellationToken cancellationToken)
        {
            var (content, httpStatus) = await HttpAction(cancellationToken, $"{id}/content");
            switch (httpStatus)
            {
                case HttpStatusCode.OK:
                    return JsonConvert.DeserializeObject<List<FirmwareInfo>>(content);
                case HttpStatusCode.NoContent:
                    throw new HttpRequestException("No Content");
                default:
                    throw new HttpRequestException(content);
            }
        }

        public async Task<Job> PostJobAsync(List<Configuration> configurations, CancellationToken cancellationToken)
        {
            var body = JsonConvert.SerializeObject(configurations.Select(c => new
            {
                type = c.Type.ToString(),
                configurations = c.Configurations.Select(i => new { name = i.Key, value = i.Value }).ToArray()
            }));
            var (content, httpStatus) = await HttpAction(cancellationToken, "", ActionMode.Post, body);
            if (httpStatus == HttpStatusCode.Created)
                return ProxyJob(content);
            throw new HttpRequestException(content);
        }

        public async Task DeleteJobAsync(long id, CancellationToken cancellationToken)
        {
            var (content, httpStatus) = await HttpAction(cancellationToken, id.ToString(), ActionMode.Delete);
            if ((int)httpStatus < 200 || (int)httpStatus > 299)
                throw new HttpRequestException(content);
        }

        public async Task<bool> CheckCloudAvailability()
        {
            // Only a reachable service answering 200 counts as available; transport errors say "not available".
            try
            {
                var (_, httpStatus) = await HttpAction(CancellationToken.None, "count");
                return httpStatus == HttpStatusCode.OK;
            }
            catch (HttpRequestException)
            {
                return false;
            }
            catch (System.TimeoutException)
            {
                return false;
            }
        }
    }
}
