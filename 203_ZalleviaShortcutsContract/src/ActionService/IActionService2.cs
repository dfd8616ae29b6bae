/*
 * Extends the action service contract with a Refresh event source carrying a bool.
 */
using Zallevia.Common.Contract;

namespace Zallevia.Shortcuts.Contract.ActionService
{
    public interface IActionService2 : IActionService
    {
        IEventSource<IActionService, bool> Refresh { get; }
    }
}
