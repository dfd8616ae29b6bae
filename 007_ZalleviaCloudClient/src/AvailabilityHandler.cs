using System;
using System.Collections.Generic;
using System.Globalization;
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
    /// Availability jobs of the ID service: which updates exist for the posted configurations.
    /// </summary>
    public class AvailabilityHandler : HandlerBase, IAvailabilityHandler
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

        public async Task<List<UpdateInfo>> GetJobContentAsync(long id, CancellationToken cancellationToken)
        {
            var (content, httpStatus) = await HttpAction(cancellationToken, $"{id}/content");
            switch (httpStatus)
            {
                case HttpStatusCode.OK:
                    return ProxyUpdateInfos(JsonConvert.DeserializeObject<UpdateInfoDto[]>(content));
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

        public async Task<string> GetReleaseDateAsync(string toolGuid, string versionNumber)
        {
            var (content, httpStatus) = await HttpAction(CancellationToken.None, "releasedate" + Query(("toolGuid", toolGuid), ("version", versionNumber)));
            if (httpStatus == HttpStatusCode.OK)
                return JsonConvert.DeserializeObject<string>(content);
            throw new HttpRequestException(content);
        }

        private static List<UpdateInfo> ProxyUpdateInfos(UpdateInfoDto[] infos)
        {
            var result = new List<UpdateInfo>();
            foreach (var info in infos ?? new UpdateInfoDto[0])
            {
                // Unreadable ids, versions, cultures or icons give empty values instead of errors.
                Guid.TryParse(info.itemId, out var itemId);
                Guid.TryParse(info.componentTypeId, out var componentTypeId);
                Version.TryParse(info.version ?? "", out var version);
                var icon = new byte[0];
                try
                {
                    icon = Convert.FromBase64String(info.icon);
                }
                catch (Exception)
                {
                    // no icon
                }

                result.Add(new UpdateInfo
                {
                    Id = itemId,
                    Type = componentTypeId,
                    Version = version,
                    Language = CultureInfo.GetCultures(CultureTypes.AllCultures).FirstOrDefault(c => c.Name == info.language),
                    Name = info.name,
                    Description = info.description,
                    Title = info.title,
                    SubTitle = info.subTitle,
                    ReleaseNotes = info.releaseNotes,
                    Icon = icon,
                    Dependencies = ProxyUpdateInfos(info.dependencies)
                });
            }

            return result;
        }

        private sealed class UpdateInfoDto
        {
            public string itemId { get; set; }
            public string componentTypeId { get; set; }
            public string version { get; set; }
            public string language { get; set; }
            public string name { get; set; }
            public string description { get; set; }
            public string title { get; set; }
            public string subTitle { get; set; }
            public string releaseNotes { get; set; }
            public string icon { get; set; }
            public UpdateInfoDto[] dependencies { get; set; }
        }
    }
}
