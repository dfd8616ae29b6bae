/*
 * Contract for a named, cancellable asynchronous operation that yields a TResult and reports
 * progress.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Common.Contract
{
    public interface IAsyncFunc<TResult, out TProgress>
    {
        LocalizedString Name { get; }
        Task<TResult> ExecuteAsync(CancellationToken ct, IAsyncProgress<TProgress> progress);
    }
}
