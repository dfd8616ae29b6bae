/*
 * Declares listing projects and resolving one file by visibility, project, result and file names.
 * Both calls take a getToken callback that receives a bool and yields a token string
 * asynchronously.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IProjectsHandler
    {
        Task<List<Project>> GetProjectsAsync(System.Func<bool, Task<string>> getToken, CancellationToken cancellationToken);

        Task<ResourceInfo> GetFileAsync(string visibility, string project, string result, string file, System.Func<bool, Task<string>> getToken, CancellationToken cancellationToken);
    }
}
