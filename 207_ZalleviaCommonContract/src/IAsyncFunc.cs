/*
 * Contract for a named, cancellable asynchronous operation that yields a TResult without progress.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Common.Contract
{
    public interface IAsyncFunc<TResult>
    {
        LocalizedString Name { get; }
        Task<TResult> ExecuteAsync(CancellationToken ct);
    }
}
