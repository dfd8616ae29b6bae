/*
 * Wraps a context handler so that its action, label and enabled state go through SafeInvoke and
 * SafeInvokeAsync, for both reads and writes.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
  [ExcludeFromCodeCoverage]
  internal class ContextHandlerWrapper : LoggingWrapper<IContextHandler>, IContextHandler
  {
    public ContextHandlerWrapper(IContextHandler contextHandler, WrapperContext context) : base(contextHandler, context)
    {
    }

    public Task ContextActionAsync()
    {
      // Hands back the Task from SafeInvokeAsync for the caller to await.
      return SafeInvokeAsync(handler => handler.ContextActionAsync());
    }

    public LocalizedString Label
    {
      get
      {
        return SafeInvoke(handler => handler.Label);
      }
      set
      {
        // The assignment lambda is used as an Action, so the setter forwards value and returns
        // nothing.
        SafeInvoke(handler => handler.Label = value);
      }
    }

    public bool IsEnabled
    {
      get
      {
        return SafeInvoke(handler => handler.IsEnabled);
      }
      set
      {
        SafeInvoke(handler => handler.IsEnabled = value);
      }
    }
  }
}
