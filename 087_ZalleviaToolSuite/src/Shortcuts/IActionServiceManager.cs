/*
 * Disposable contract that registers action services under a Guid and unregisters them by that id.
 * It also exposes the user-defined key bindings for actions.
 */
namespace Zallevia.ToolSuite.Shortcuts
{
    using System;
    using System.Collections.Generic;
    using Zallevia.Shortcuts.Contract.ActionService;

    public interface IActionServiceManager : IDisposable
    {
        void RegisterActionService(IActionService actionService, Guid sourceId);

        void UnregisterActionService(Guid id);

        List<KeyDataForAction> UserdefinedKeyDataForAction { get; }
    }
}
