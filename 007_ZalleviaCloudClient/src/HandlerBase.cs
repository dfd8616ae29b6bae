using System;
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
    /// Common part of the cloud handlers: the shared client and base address that <see cref="CloudClient"/> assigns,
    /// a request helper and the job parsing.
    /// </summary>
    public abstract class HandlerBase
    {
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(HandlerBase));

        /// <summary>Client shared by the handlers of one <see cref="CloudClient"/>.</summary>
        public HttpClient Client { get; set; }

        /// <summary>Address the relative paths of this handler are resolved against (ends with "/").</summary>
        public Uri BaseUri { get; set; }

        protected enum ActionMode
        {
            Get,
            Post,
            Put,
            Delete
        }

        protected async Task<(string content, HttpStatusCode statusCode)> HttpAction(CancellationToken cancellationToken,
            string relPath = "", ActionMode mode = ActionMode.Get, string body = null)
        {
            var uri = new Uri(BaseUri, relPath);
            try
            {
                HttpResponseMessage response;
                switch (mode)
                {
                    case ActionMode.Get:
                        response = await Client.GetAsync(uri, cancellationToken).ConfigureAwait(false);
                        break;
                    case ActionMode.Post:
                        response = await Client.PostAsync(uri, JsonContent(body), cancellationToken).ConfigureAwait(false);
                        break;
                    case ActionMode.Put:
                        response = await Client.PutAsync(uri, JsonContent(body), cancellationToken).ConfigureAwait(false);
                        break;
                    case ActionMode.Delete:
                        response = await Client.DeleteAsync(uri, cancellationToken).ConfigureAwait(false);
                        break;
                    default:
                        throw new ArgumentException("HttpAction mode invalid!");
                }

                using (response)
                {
                    return (await response.Content.ReadAsStringAsync().ConfigureAwait(false), response.StatusCode);
                }
            }
            catch (TaskCanceledException e)
            {
                // HttpClient reports its own time-out as a cancellation; only a caller's cancellation stays one.
                if (cancellationToken.IsCancellationRequested) throw;
                throw new TimeoutException($"The timeout {Client.Timeout} was reached while accessing '{relPath}' on '{BaseUri}'", e);
            }
        }

        /// <summary>
        /// GET on behalf of the signed-in user: the bearer token comes from <paramref name="getToken"/>(false); an answer 401
        /// asks once more with getToken(true) (a renewed token) and repeats the request.
        /// </summary>
        protected async Task<(string content, HttpStatusCode statusCode)> HttpActionWithToken(CancellationToken cancellationToken,
            string relPath, Func<bool, Task<string>> getToken)
        {
            var uri = new Uri(BaseUri, relPath);
            foreach (var renew in new[] { false, true })
            {
                var token = await getToken(renew).ConfigureAwait(false);
                using (var request = new HttpRequestMessage(HttpMethod.Get, uri))
                {
                    request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
                    using (var response = await Client.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        if (response.StatusCode != HttpStatusCode.Unauthorized || renew)
                        {
                            return (await response.Content.ReadAsStringAsync().ConfigureAwait(false), response.StatusCode);
                        }
                    }
                }
            }

            throw new InvalidOperationException("unreachable");
        }

        /// <summary>GET that yields the parsed body for 200 and throws <see cref="HttpRequestException"/> (body as message) otherwise.</summary>
        protected async Task<T> GetOrThrowAsync<T>(string relPath, CancellationToken cancellationToken)
        {
            var (content, statusCode) = await HttpAction(cancellationToken, relPath).ConfigureAwait(false);
            if (statusCode == HttpStatusCode.OK)
                return JsonConvert.DeserializeObject<T>(content);
            throw new HttpRequestException(content);
        }

        /// <summary>GET that yields a result: Data only for 200, the status always in ResponseInfo.</summary>
        protected async Task<ServiceResult<T>> GetResultAsync<T>(string relPath, CancellationToken cancellationToken)
        {
            var (content, statusCode) = await HttpAction(cancellationToken, relPath).ConfigureAwait(false);
            return new ServiceResult<T>
            {
                ResponseInfo = new HttpResponseInfo(BaseUri, relPath, statusCode),
                Data = statusCode == HttpStatusCode.OK ? JsonConvert.DeserializeObject<T>(content) : default(T)
            };
        }

        /// <summary>Query string of the given parameters ("?a=1&amp;b=2"); null values are left out.</summary>
        protected static string Query(params (string name, object value)[] parameters)
        {
            var parts = parameters.Where(p => p.value != null)
                .Select(p => p.name + "=" + Uri.EscapeDataString(Convert.ToString(p.value, System.Globalization.CultureInfo.InvariantCulture)))
                .ToList();
            return parts.Count == 0 ? string.Empty : "?" + string.Join("&", parts);
        }

        /// <summary>Content reference of a job or file: blob name, address, SAS token and id.</summary>
        protected static Content ProxyContent(string content)
        {
            var proxy = JsonConvert.DeserializeAnonymousType(content, new { blobName = "", uri = "", sasToken = "", id = 0L });
            Uri.TryCreate(proxy.uri, UriKind.Absolute, out var uri);
            return new Content { BlobName = proxy.blobName, Uri = uri, SasToken = proxy.sasToken, Id = proxy.id };
        }

        private static StringContent JsonContent(string body)
        {
            return new StringContent(body ?? string.Empty)
            {
                Headers = { ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json") }
            };
        }

        protected static List<Job> ProxyJobs(string content)
        {
            var list = JsonConvert.DeserializeAnonymousType(content, new { items = new[] { new JobDto() } });
            return list.items.Select(ToJob).ToList();
        }

        protected static Job ProxyJob(string content)
        {
            return ToJob(JsonConvert.DeserializeObject<JobDto>(content));
        }

        private static Job ToJob(JobDto job)
        {
            // Unknown names and unreadable dates give default values; durations are in seconds.
            Enum.TryParse(job.jobType, true, out JobType jobType);
            Enum.TryParse(job.jobStatus, true, out JobStatus jobStatus);
            DateTime.TryParse(job.startTime, out var startTime);
            return new Job
            {
                Id = job.id,
                Type = jobType,
                Status = jobStatus,
                StartTime = startTime,
                RunningTime = TimeSpan.FromSeconds(job.runningTime),
                TTL = TimeSpan.FromSeconds(job.ttl)
            };
        }

        private sealed class JobDto
        {
            public long id { get; set; }
            public string jobType { get; set; }
            public string jobStatus { get; set; }
            public string startTime { get; set; }
            public double runningTime { get; set; }
            public double ttl { get; set; }
        }
    }
}
