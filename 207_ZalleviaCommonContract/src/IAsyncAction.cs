/*
 * Contract for a named, cancellable asynchronous operation with neither result nor progress.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Common.Contract
{
    public interface IAsyncAction
    {
        LocalizedString Name { get; }
        Task ExecuteAsync(CancellationToken ct);
    }
}
