/*
 * Contract for posting an error report with integer progress, and for fetching user info through a
 * token getter that takes a bool.
 */
using Zallevia.Cloud.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade.Interfaces
{
    public interface ISystemApiHandler
    {
        Task<PostReportResult> PostReportAsync(PostErrorReportInfo report,IProgress<int> progress,
            CancellationToken cancellationToken = default);

        Task<UserInfo> GetUserInfoAsync(Func<bool, Task<string>> getToken, CancellationToken cancellationToken);
    }
}
