/*
 * Implements IActionService by routing each member through the base SafeInvoke, so the wrapper can
 * stand in wherever the interface is expected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Zallevia.Shortcuts.Contract.ActionService;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
  [ExcludeFromCodeCoverage]
  internal class ActionServiceWrapper : LoggingWrapper<IActionService>, IActionService
  {
    public ActionServiceWrapper(IActionService actionService, WrapperContext context) : base(actionService, context)
    {
    }

    /// <summary>
    /// A lazy sequence is enumerated after SafeInvoke returns, so enumeration runs outside it, and
    /// the items come back unwrapped.
    /// </summary>
    public IEnumerable<IAction> GetActions() => SafeInvoke(actionService => actionService.GetActions());

    public IEnumerable<KeyDataForAction> GetDefaultKeyDataForActions() => SafeInvoke(actionService => actionService.GetDefaultKeyDataForActions());

    public Guid Id => SafeInvoke(actionService => actionService.Id);
  }
}
