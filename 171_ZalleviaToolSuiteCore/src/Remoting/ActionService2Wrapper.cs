/*
 * Adds IActionService2's Refresh event source to the action service wrapper, forwarded like the
 * inherited members.
 */
using System.Diagnostics.CodeAnalysis;

using Zallevia.Common.Contract;
using Zallevia.Shortcuts.Contract.ActionService;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
  [ExcludeFromCodeCoverage]
  internal class ActionService2Wrapper : ActionServiceWrapper, IActionService2
  {
    public ActionService2Wrapper(IActionService2 actionService, WrapperContext context) : base(actionService, context)
    {
    }

    /// <summary>
    /// The explicit type arguments give the lambda access to IActionService2 members, since the
    /// base wrapper is typed to IActionService.
    /// </summary>
    public IEventSource<IActionService, bool> Refresh => SafeInvoke<IActionService2, IEventSource<IActionService, bool>>(s => s.Refresh);
  }
}
