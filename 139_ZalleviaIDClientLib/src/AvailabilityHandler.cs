/*
 * Wraps the availability endpoints of a REST service. Each public method calls HttpAction from
 * HandlerBase with a path relative to BaseUri and checks the returned status code. On success it
 * turns the JSON body into contract objects; otherwise it throws HttpRequestException with the
 * body as its message. Job lists and single jobs are parsed by the shared ProxyJobs and ProxyJob
 * helpers. A job's content is parsed here into a tree of UpdateInfo objects through the private
 * updateInfo struct and a recursive converter. BaseUri must be set before any call, since
 * HttpAction resolves every path against it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ID.Contract;
using Newtonsoft.Json;

namespace Zallevia.ID.ClientLib
{
    public class AvailabilityHandler : HandlerBase, IAvailabilityHandler
    {
        /// <summary>
        /// An empty relative path resolves to BaseUri itself, so the list comes from the handler's
        /// root, and only 200 is accepted.
        /// </summary>
        public async Task<List<Job>> GetJobsAsync(CancellationToken cancellationToken)
        {
            (string content, HttpStatusCode statusCode) = await HttpAction(cancellationToken);
            return statusCode == HttpStatusCode.OK ? ProxyJobs(content) : throw new HttpRequestException(content);
        }

        /// <summary>
        /// The id becomes the relative path, so a BaseUri ending in availability/ and id 42 request
        /// availability/42.
        /// </summary>
        public async Task<Job> GetJobAsync(long id, CancellationToken cancellationToken)
        {
            (string content, HttpStatusCode statusCode) = await HttpAction(cancellationToken, $"{id}");
            return statusCode == HttpStatusCode.OK ? ProxyJob(content) : throw new HttpRequestException(content);
        }

        public async Task<List<UpdateInfo>> GetJobContentAsync(long id, CancellationToken cancellationToken)
        {
            (string content, HttpStatusCode statusCode) = await HttpAction(cancellationToken, $"{id}/content");
            switch (statusCode)
            {
                case HttpStatusCode.OK:
                    return ProxyUpdateInfos(content);
                // A 204 reply has no body to report, so it gets the fixed message "No Content"
                // instead of an empty string.
                case HttpStatusCode.NoContent:
                    throw new HttpRequestException("No Content");
                default:
                    throw new HttpRequestException(content);
            }
        }

        /// <summary>
        /// Each configuration is sent in one JSON array as an object with its type as a string and
        /// its entries as name/value pairs. Only 201 Created is accepted, so a 200 reply also
        /// throws.
        /// </summary>
        public async Task<Job> PostJobAsync(List<Configuration> configurations, CancellationToken cancellationToken)
        {
            (string content, HttpStatusCode statusCode) =
                await HttpAction(cancellationToken, "", ActionMode.Post,
                    JsonConvert.SerializeObject(configurations.Select(
                        c => new
                        {
                            type = c.Type.ToString(),
                            configurations = c.Configurations.Select(i => new {name = i.Key, value = i.Value}).ToArray()
                        })));
            return statusCode == HttpStatusCode.Created ? ProxyJob(content) : throw new HttpRequestException(content);
        }

        /// <summary>
        /// Any status outside 2xx is thrown, with the response body as the exception message.
        /// </summary>
        public async Task DeleteJobAsync(long id, CancellationToken cancellationToken)
        {
            (string content, HttpStatusCode statusCode) =
                await HttpAction(cancellationToken, $"{id}", ActionMode.Delete);
            if ((int)statusCode < 200 || (int)statusCode > 299)
                throw new HttpRequestException(content);
        }

        /// <summary>
        /// Expects the body to be a top-level JSON array, unlike the job list, which ProxyJobs
        /// reads from an items object.
        /// </summary>
        static List<UpdateInfo> ProxyUpdateInfos(string content)
        {
            return ProxyUpdateInfos(JsonConvert.DeserializeObject<updateInfo[]>(content));
        }

        /// <summary>
        /// Converts parsed update infos into a list of UpdateInfo objects. 
        /// </summary>
        /// <param name="infos">The update infos as parsed from json.</param>
        /// <returns>A list of UpdateInfo objects.</returns>
        static List<UpdateInfo> ProxyUpdateInfos(updateInfo[] infos)
        {
            UpdateInfo UpdateInfoProxy(updateInfo info)
            {
                // Parse failures do not throw: an unreadable id or type becomes Guid.Empty, and an
                // unreadable version becomes null.
                Guid.TryParse(info.itemId, out var itemId);
                Guid.TryParse(info.componentTypeId, out var componentTypeId);
                Version.TryParse(info.version, out var version);

                // The language is looked up by exact culture name among all cultures; no match
                // leaves Language null.
                var language = CultureInfo.GetCultures(CultureTypes.AllCultures)
                    .FirstOrDefault(c => c.TextInfo.CultureName == info.language);

                var iconBytes = new byte[0];
                
                // A null icon raises ArgumentNullException and a malformed one FormatException;
                // both are caught, so Icon stays an empty array.
                try
                {
                    iconBytes = Convert.FromBase64String(info.icon);
                }
                catch (Exception)
                {
                    // ignored - no icon
                }
                
                // Dependencies recurse through the array overload, so the depth of the result
                // follows the JSON nesting; a missing list becomes an empty one rather than null.
                return new UpdateInfo
                {
                    Id = itemId,
                    Type = componentTypeId,
                    Name = info.name,
                    Language = language,
                    Description = info.description,
                    Title = info.title,
                    SubTitle = info.subTitle,
                    ReleaseNotes = info.releaseNotes,
                    Version = version,
                    Icon = iconBytes,
                    Dependencies = info.dependencies == null ? new List<UpdateInfo>() : ProxyUpdateInfos(info.dependencies)
                };
            }

            var res = new List<UpdateInfo>();
            foreach (var info in infos)
            {
                res.Add(UpdateInfoProxy(info));
            }

            return res;
        }

        /// <summary>
        /// Mirrors the JSON keys with public fields that Json.NET fills; every value stays a string
        /// until UpdateInfoProxy converts it.
        /// </summary>
        private struct updateInfo
        {
            public string itemId;
            public string componentTypeId;
            public string version;
            public string language;
            public string name;
            public string description;
            public string title;
            public string subTitle;
            public string releaseNotes;
            public string icon;
            public updateInfo[] dependencies;
        }
    }
}
