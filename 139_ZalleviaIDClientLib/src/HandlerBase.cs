/*
 * Supplies the shared HTTP plumbing for the endpoint handlers. HttpAction builds a new HttpClient
 * for each call from the BaseUri, WebProxy, Timeout and ApiToken properties. It sends a GET, POST
 * or DELETE to a path relative to BaseUri and returns the body text with the status code, leaving
 * status checks to the caller. A client-side timeout becomes TimeoutException, while cancellation
 * by the caller passes through. ProxyJobs and ProxyJob turn job JSON into Job objects and fall
 * back to default values for fields that cannot be parsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ID.Contract;
using Newtonsoft.Json;

namespace Zallevia.ID.ClientLib
{
    public class HandlerBase
    {
        public Uri BaseUri { get; set; }
        public IWebProxy WebProxy { get; set; }
        public TimeSpan Timeout { get; set; }
        public string ApiToken { get; set; }

        protected enum ActionMode
        {
            Get,
            Post,
            Delete
        }

        protected async Task<(string content, HttpStatusCode statusCode)> HttpAction(CancellationToken cancellationToken,
            string relPath = "", ActionMode mode = ActionMode.Get, string body = null)
        {
            // When WebProxy is an AutodetectWebProxy, the handler's Proxy is left at its default;
            // any other value, null included, is assigned directly.
            var handler = !(WebProxy is AutodetectWebProxy)
                ? new HttpClientHandler
                {
                    Proxy = WebProxy,
                    AllowAutoRedirect = true
                }
                : new HttpClientHandler
                {
                    AllowAutoRedirect = true
                };

            // HttpClient rejects a zero or negative Timeout other than InfiniteTimeSpan, so a
            // default TimeSpan throws here, before any request is sent.
            var client = new HttpClient(handler, true)
            {
                Timeout = Timeout
            };

            // The token header is added only when the token has characters other than whitespace.
            if (!string.IsNullOrWhiteSpace(ApiToken))
            {
                client.DefaultRequestHeaders.Add("X-Api-Token", ApiToken);
            }

            try
            {
                // relPath is resolved against BaseUri, so BaseUri needs a trailing slash for the
                // path to be appended rather than replace its last segment.
                var uri = new Uri(BaseUri, relPath);
                HttpResponseMessage res;
                switch (mode)
                {
                    case ActionMode.Get:
                        res = await client.GetAsync(uri, cancellationToken);
                        break;
                    case ActionMode.Post:
                        res = await client.PostAsync(uri, new StringContent(body)
                        {
                            Headers =
                            {
                                ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json")
                            }
                        }, cancellationToken);
                        break;
                    case ActionMode.Delete:
                        res = await client.DeleteAsync(uri, cancellationToken);
                        break;
                    default:
                        throw new ArgumentException("HttpAction mode invalid!");
                }

                // The body is read for every status, so callers can use an error body as an
                // exception message.
                return (await res.Content.ReadAsStringAsync(), res.StatusCode);
            }
            catch (TaskCanceledException e)
            {
                // HttpClient reports its own timeout as TaskCanceledException; if the caller's
                // token was not cancelled, the cause is the timeout.
                if (cancellationToken.IsCancellationRequested) throw;
                throw new TimeoutException(
                    $"The timeout {Timeout} was reached while accessing '{relPath}' on '{BaseUri}'", e);
            }
            finally
            {
                client.Dispose();
                handler.Dispose();
            }
        }

        /// <summary>
        /// Takes a json string and parses it into a list of Job objects. 
        /// </summary>
        /// <param name="content">The json string.</param>
        /// <returns>A list of job objects.</returns>
        protected static List<Job> ProxyJobs(string content)
        {
            Job JobProxy((int id, string jobType, string jobStatus, string startTime, double runningTime, double ttl)
                job)
            {
                // Enum names match case-insensitively, and a failed parse yields the enum's
                // default value. startTime is parsed with the current culture and falls back to
                // DateTime.MinValue.
                Enum.TryParse(job.jobType, true, out JobType jobType);
                Enum.TryParse(job.jobStatus, true, out JobStatus jobStatus);
                DateTime.TryParse(job.startTime, out var startTime);
                
                // runningTime and ttl arrive as seconds, so 90.5 becomes 1 minute 30.5 seconds.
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

            // The anonymous template fixes the expected shape: an object whose items array holds
            // job entries, with id read as an int.
            var res = JsonConvert.DeserializeAnonymousType(content, new
                {
                    items = new[]
                    {
                        new
                        {
                            id = 0,
                            jobType = "",
                            jobStatus = "",
                            startTime = "",
                            runningTime = 0.0,
                            ttl = 0.0
                        }
                    }
                })
                .items.Select(i => JobProxy((i.id, i.jobType, i.jobStatus, i.startTime, i.runningTime, i.ttl))).ToList();
            return res;
        }

        /// <summary>
        /// Unlike ProxyJobs, this reads the job object at the top level of the body, not inside
        /// items.
        /// </summary>
        protected static Job ProxyJob(string content)
        {
            var job = JsonConvert.DeserializeAnonymousType(content,
                new
                {
                    id = 0,
                    jobType = "",
                    jobStatus = "",
                    startTime = "",
                    runningTime = 0.0,
                    ttl = 0.0
                });
            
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
    }
}
