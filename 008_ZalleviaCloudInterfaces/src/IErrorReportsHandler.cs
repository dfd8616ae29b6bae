/*
 * Declares posting an error report, which returns a ResourceInfo, and reading all reports together
 * with header information.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IErrorReportsHandler
    {
        Task<ServiceResult<ResourceInfo>> PostReportAsync(PostErrorReportInfo report, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes only an optional cancellation token and no progress reporter.
        /// </summary>
        Task<ServiceResult<ErrorReportInfosWithHeader>> GetAllReportsAsync(CancellationToken cancellationToken = default);
    }
}
