/*
 * Wraps an IAction so that each call and property read goes through the base SafeInvoke.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Zallevia.Shortcuts.Contract;
using Zallevia.Shortcuts.Contract.ActionService;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
  [ExcludeFromCodeCoverage]
  internal class ActionWrapper : LoggingWrapper<IAction>, IAction
  {
    public ActionWrapper(IAction action, WrapperContext context) : base(action, context)
    {
    }

    public void DoAction(KeyData keyData)
    {
      // The lambda captures keyData and passes it to the wrapped action unchanged.
      SafeInvoke(action => action.DoAction(keyData));
    }

    public Guid Id => SafeInvoke(action => action.Id);

    public string Description => SafeInvoke(action => action.Description);
  }
}
