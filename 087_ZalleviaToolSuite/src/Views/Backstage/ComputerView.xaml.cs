/*
 * Lists default folders. A double-click runs the selected folder's command with its location, and
 * keyboard focus landing on a list item selects it, so arrow-key navigation moves the selection as
 * well.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.ToolSuite.ViewModels.Backstage;

namespace Zallevia.ToolSuite.Views.Backstage
{
    public partial class ComputerView : UserControl
    {
        public ComputerView()
        {
            InitializeComponent();
        }

        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicks raised by anything other than a ListBox are ignored.
            if (!(sender is ListBox list))
            {
                return;
            }
            // With no selection, or an item of another type, vm is null and no command runs.
            var vm = list.SelectedItem as ComputerDefaultFolderViewModel;
            vm?.DefaultFolderCommand.Execute(vm.Location);
        }

        private void Control_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is ListBoxItem listBoxItem)
            {
                listBoxItem.IsSelected = true;
            }
        }
    }
}
