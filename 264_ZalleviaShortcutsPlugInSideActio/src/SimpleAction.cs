/*
 * Wraps a delegate as a plug-in action with an id and description. DoAction forwards the pressed
 * key data to whatever delegate the Action property holds.
 */
using System;
using Zallevia.Shortcuts.Contract;
using Zallevia.Shortcuts.Contract.ActionService;

namespace Zallevia.Shortcuts.PlugInSide.ActionService
{
    public class SimpleAction : IAction
    {
        public SimpleAction(Guid id, string description, Action<KeyData> action)
        {
            Id = id;
            Description = description;
            Action = action;
        }

        public SimpleAction()
        {
            // constructor must be here for Plug-ins
        }

        public Guid Id { get; set; }
        public string Description { get; set; }
        public Action<KeyData> Action { get; set; }

        public void DoAction(KeyData keyData)
        {
            // If Action was never set, as after the parameterless constructor, the call does
            // nothing.
            Action?.Invoke(keyData);
        }
    }
}
