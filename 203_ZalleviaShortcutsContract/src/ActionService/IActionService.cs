/*
 * Contract for a provider that exposes its actions and their default key bindings.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Shortcuts.Contract.ActionService
{
    public interface IActionService
    {
        Guid Id { get; }

        IEnumerable<IAction> GetActions();

        IEnumerable<KeyDataForAction> GetDefaultKeyDataForActions();
    }
}
