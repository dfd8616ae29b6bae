/*
 * Wraps an asynchronous action with progress type TProgress. Execution goes through
 * SafeInvokeAsync and the name read goes through SafeInvoke.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

using Zallevia.Common.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
  [ExcludeFromCodeCoverage]
  internal class AsyncActionWrapper<TProgress> : LoggingWrapper<IAsyncAction<TProgress>>, IAsyncAction<TProgress>
  {
    public AsyncActionWrapper(IAsyncAction<TProgress> wrappedObject, WrapperContext context) : base(wrappedObject, context)
    {
    }

    public Task ExecuteAsync(CancellationToken ct, IAsyncProgress<TProgress> progress)
    {
      // The token and the progress sink reach the wrapped action as given, and the caller is
      // responsible for awaiting the returned Task.
      return SafeInvokeAsync(action => action.ExecuteAsync(ct, progress));
    }

    public LocalizedString Name => SafeInvoke(action => action.Name);
  }
}
