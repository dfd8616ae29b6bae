/*
 * Contract for a named, cancellable asynchronous operation without a result that reports progress
 * values.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Common.Contract
{
    public interface IAsyncAction<out TProgress>
    {
        LocalizedString Name { get; }
        Task ExecuteAsync(CancellationToken ct, IAsyncProgress<TProgress> progress);
    }
}
