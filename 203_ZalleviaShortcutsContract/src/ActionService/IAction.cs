/*
 * Contract for a shortcut action that runs when given a key combination.
 */
using System;

namespace Zallevia.Shortcuts.Contract.ActionService
{
    public interface IAction
    {
        Guid Id { get; }

        string Description { get; }

        void DoAction(KeyData keyData);
    }
}
