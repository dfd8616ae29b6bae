using System;
using System.Windows.Input;

namespace Zallevia.Suite.Design.ContextMenu
{
    /// <summary>
    /// A context menu entry whose state (visibility, boldness) its owner sets in an update action; the action runs
    /// whenever the entry's command may have changed whether it can execute.
    /// </summary>
    public class ChangingContextMenuItemViewModel : ContextMenuItemBaseViewModel
    {
        private readonly Action _update;

        public ChangingContextMenuItemViewModel(Action update, string label, int orderId, ICommand command, object context,
            string automationId = null)
            : base(label, orderId, command, context, automationId)
        {
            _update = update;
            if (command != null)
            {
                command.CanExecuteChanged += (sender, args) => _update?.Invoke();
            }
        }
    }
}
