/*
 * Disposable contract for shortcut actions. It creates simple actions from an id, a description, a
 * KeyData callback and the operation modes they run in, then registers actions, key bindings, or a
 * global action with a given key and modifiers.
 */
namespace Zallevia.ToolSuite.Shortcuts
{
    using System;
    using System.Windows.Input;
    using Zallevia.Shortcuts.Contract;
    using Zallevia.Shortcuts.Contract.ActionService;
    using Zallevia.Shortcuts.PlugInSide.ActionService;
    using Zallevia.ToolSuite.Core.Managers.OperationMode;

    public interface ISuiteKeyDataActions : IDisposable
    {
        /// <summary>
        /// executeModes lists the OperationMode values in which the action may run.
        /// </summary>
        SimpleAction CreateSimpleAction(Guid id, string description,
            Action<KeyData> action,
            params OperationMode[] executeModes);

        void AddAction(SimpleAction action);
        void AddKeyDataForAction(KeyDataForAction keyDataForAction);
        void AddGlobalActionWithKeyData(SimpleAction action, Key key, ModifierKeys modifierKeys);
    }
}
