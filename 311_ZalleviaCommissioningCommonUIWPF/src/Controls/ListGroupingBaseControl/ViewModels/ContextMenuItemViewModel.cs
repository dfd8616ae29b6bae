/*
 * Fixed view model for one context menu entry: it holds the label, the command to run, an optional
 * icon name and a Parent object, all set once in the constructor.
 */
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels
{
    public sealed class ContextMenuItemViewModel : ViewModelBase
    {
        public ContextMenuItemViewModel(object parent, string itemText, RelayCommand command, string iconName = null)
        {
            this.Parent = parent;
            this.Text = itemText;
            this.Command = command;

            this.IconName = iconName;
        }

        public object Parent { get; }

        public string Text { get; }

        public RelayCommand Command { get; }

        public string IconName { get; }
    }
}
