using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    /// The signed-in user's engineering projects on the ID service and the download address of their result files.
    /// </summary>
    public class ProjectsHandler : HandlerBase, IProjectsHandler
    {
        public async Task<List<Project>> GetProjectsAsync(Func<bool, Task<string>> getToken, CancellationToken cancellationToken)
        {
            var (content, httpStatus) = await HttpActionWithToken(cancellationToken, "", getToken);
            if (httpStatus == HttpStatusCode.OK)
                return JsonConvert.DeserializeObject<List<Project>>(content);
            throw new HttpRequestException(content);
        }

        public async Task<ResourceInfo> GetFileAsync(string visibility, string project, string result, string file, Func<bool, Task<string>> getToken, CancellationToken cancellationToken)
        {
            var relPath = string.Join("/", Uri.EscapeDataString(visibility), Uri.EscapeDataString(project), "results", Uri.EscapeDataString(result), "files", Uri.EscapeDataString(file));
            var (content, httpStatus) = await HttpActionWithToken(cancellationToken, relPath, getToken);
            if (httpStatus == HttpStatusCode.OK)
                return JsonConvert.DeserializeObject<ResourceInfo>(content);
            throw new HttpRequestException(content);
        }
    }
}
