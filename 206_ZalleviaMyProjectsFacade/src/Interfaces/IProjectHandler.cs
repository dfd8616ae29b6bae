/*
 * Contract for listing projects and fetching one file by visibility, project, result and file
 * name. Both take a token getter that receives a bool and returns a token string.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.SDK.Data;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade.Interfaces
{
    public interface IProjectHandler
    {
        Task<List<Project>> GetProjectsAsync(Func<bool, Task<string>> getToken, CancellationToken cancellationToken);

        Task<IBuffer> GetFileAsync(string visibility, string project, string result, string file,
            Func <bool, Task<String>> getToken, CancellationToken cancellationToken);
    }
}
