/*
 * Wraps a context handler provider, forwarding the handler lookup for a component through the base
 * SafeInvoke.
 */
using System.Collections.Generic;

using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
  internal class ContextHandlerProviderWrapper : LoggingWrapper<IContextHandlerProvider>, IContextHandlerProvider
  {
    public ContextHandlerProviderWrapper(IContextHandlerProvider contextHandler, WrapperContext context) : base(contextHandler, context)
    {
    }

    public IEnumerable<IContextHandler> GetContextHandlers(IComponent component)
    {
      // The handlers come back unwrapped, and a lazy sequence is enumerated outside SafeInvoke.
      return SafeInvoke(handler => handler.GetContextHandlers(component));
    }
  }
}
