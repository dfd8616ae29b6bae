/*
 * Exposes job operations over HTTP: listing jobs, fetching one job or its content, creating and
 * deleting jobs, and probing whether the cloud is available. Every call goes through the inherited
 * HttpAction, which returns the response body and status code. Each method checks for the status
 * it expects before turning the body into a result. An unexpected status raises
 * HttpRequestException with the body text as its message.
 */
using Zallevia.Cloud.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Cloud.Client
{
    public class UpdateHandler : HandlerBase, IUpdateHandler
    {
        public async Task<List<Job>> GetJobsAsync(CancellationToken cancellationToken)
        {
            // The job list is parsed only on 200 OK; any other status, even another 2xx, throws.
            var (content, httpStatus) = await HttpAction(cancellationToken);
            if (httpStatus == HttpStatusCode.OK)
                return ProxyJobs(content);
            throw new HttpRequestException(content);
        }

        public async Task<Job> GetJobAsync(long id, CancellationToken cancellationToken)
        {
            // The id becomes the path suffix, so id 42 requests "42".
            var (content, httpStatus) = await HttpAction(cancellationToken, id.ToString());
            if (httpStatus == HttpStatusCode.OK)
                return ProxyJob(content);
            throw new HttpRequestException(content);
        }

        public async Task<Content> GetJobContentAsync(long id, CancellationToken cancellationToken)
        {
            // A 204 response gets a fixed message, while any other status that is not 200 passes
            // its body along as the message.
            var (content, httpStatus) = await HttpAction(cancellationToken, $"{id}/content");
            switch (httpStatus)
            {
                case HttpStatusCode.OK:
                    return ProxyContent(content);
                case HttpStatusCode.NoContent:
                    throw new HttpRequestException("No Content");
                default:
                    throw new HttpRequestException(content);
            }
        }

        public async Task<Job> PostJobAsync(List<Configuration> configurations, CancellationToken cancellationToken)
        {
            // Each configuration is sent as its Type in string form plus an array of Key/Value
            // pairs; only 201 Created counts as success, and that body is parsed as the new job.
            var (content, httpStatus) = await HttpAction(cancellationToken, "", ActionMode.Post, Newtonsoft.Json.JsonConvert.SerializeObject(configurations.Select(c=> new { Type = c.Type.ToString(), Configurations = c.Configurations.Select(i => new { i.Key, Value = i.Value} ).ToArray() })));

            if (httpStatus == HttpStatusCode.Created)
                return ProxyJob(content);
            throw new HttpRequestException(content);
        }

        public async Task DeleteJobAsync(long id, CancellationToken cancellationToken)
        {
            // Any status outside 2xx is thrown, with the response body as the exception
            // message.
            var (content, httpStatus) = await HttpAction(cancellationToken, id.ToString(), ActionMode.Delete);
            if ((int)httpStatus < 200 || (int)httpStatus > 299)
                throw new HttpRequestException(content);
        }

        private static Content ProxyContent(string content)
        {
            // The anonymous template fixes the field names and types, so id is read as a long.
            var contentProxy = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(content, new { blobName = "", uri = "", sasToken = "", id = 0L });
            // A missing or relative uri makes TryCreate fail, which leaves Uri null instead of
            // throwing.
            Uri.TryCreate(contentProxy.uri, UriKind.Absolute, out var uri);
            return new Content {BlobName = contentProxy.blobName, Uri = uri, SasToken = contentProxy.sasToken, Id = contentProxy.id};
        }

        public async Task<bool> CheckCloudAvailable()
        { 
            if (Logger.IsDebugEnabled) Logger.Debug($"CheckCloudAvailable(): - Entered method.");
            
            // The count endpoint serves only as a probe; the returned count is never read.
            string pathSuffix = "count";
            if (Logger.IsDebugEnabled) Logger.Debug($"CheckCloudAvailable(): - Using request URL '{pathSuffix}'.");
            bool cloudAvailableCheckResult = true;

            try
            {
                // A new CancellationToken can never be cancelled, so the probe waits until
                // HttpAction finishes.
                var (content, httpStatus) = await HttpAction(new CancellationToken(), pathSuffix);

                // A non-empty 200 body means the cloud is available; among the other responses,
                // only a body containing "Web App - Unavailable" reports false.
                if (!string.IsNullOrEmpty(content) && httpStatus == HttpStatusCode.OK)
                {
                    cloudAvailableCheckResult = true;
                }
                else if (content.Contains("Web App - Unavailable"))
                {
                    cloudAvailableCheckResult = false;
                }
                else
                    cloudAvailableCheckResult = true; // Any other response, lets assume the cloud is there...
            }
            catch (Exception ex)
            {
                // Request failures reach the caller as exceptions rather than being reported as
                // false.
                throw ex;
            }
            if (Logger.IsDebugEnabled) Logger.Debug($"CheckCloudAvailable(): - Leaving method.");
            return cloudAvailableCheckResult;
        }
    }
}
