/*
 * Wraps a progress sink so that reporting, suspending and resuming each go through
 * SafeInvokeAsync, which hands the caller a Task to await.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

using Zallevia.Common.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
  [ExcludeFromCodeCoverage]
  internal class AsyncProgressWrapper<TProgress> : LoggingWrapper<IAsyncProgress<TProgress>>, IAsyncProgress<TProgress>
  {
    public AsyncProgressWrapper(IAsyncProgress<TProgress> wrappedObject, WrapperContext context) : base(wrappedObject, context)
    {
    }

    public Task ReportAsync(TProgress value)
    {
      // The lambda captures value and passes it on unchanged.
      return SafeInvokeAsync(progress => progress.ReportAsync(value));
    }

    public Task SupendAsync()
    {
      return SafeInvokeAsync(progress => progress.SupendAsync());
    }

    public Task ResumeAsync()
    {
      return SafeInvokeAsync(progress => progress.ResumeAsync());
    }
  }
}
