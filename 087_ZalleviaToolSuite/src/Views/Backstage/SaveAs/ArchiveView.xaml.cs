/*
 * Handles two separate behaviours on the save-as archive screen. The description box toggles
 * between read-only and editable through Edit and Done, with the Done button's visibility as the
 * edit-mode flag. The folder list runs the selected default folder's command with its location on
 * double-click, and selects any item that gains keyboard focus.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.ToolSuite.ViewModels.Backstage;

namespace Zallevia.ToolSuite.Views.Backstage.SaveAs
{
    public partial class ArchiveView : UserControl
    {
        public ArchiveView()
        {
            InitializeComponent();
        }

        private void EditDescription_OnClick(object sender, RoutedEventArgs e)
        {
            DescriptionTextBox.IsReadOnly = false;
            EditDescription.Visibility = Visibility.Hidden;
            DoneEditDescription.Visibility = Visibility.Visible;
            DescriptionTextBox.Focus();
        }

        private void DoneDescription_OnClick(object sender, RoutedEventArgs e)
        {
            // Done shares the lost-focus handler so both exits restore the same button and
            // read-only state.
            DescriptionTextBox_OnLostFocus(sender, e);
        }

        private void DescriptionTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Checking the Done button keeps a lost focus outside edit mode from changing
            // anything.
            if (DoneEditDescription.Visibility == Visibility.Visible)
            {
                EditDescription.Visibility = Visibility.Visible;
                DoneEditDescription.Visibility = Visibility.Hidden;
                DescriptionTextBox.IsReadOnly = true;
            }
        }

        private void Control_OnMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!(sender is ListBox)) return;
            // With no selection, or an item of another type, nothing runs.
            var vm = ((ListBox)sender).SelectedItem as ComputerDefaultFolderViewModel;
            vm?.DefaultFolderCommand.Execute(vm.Location);
        }

        private void Control_OnGotKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // Focus moving to anything but a list item leaves the selection unchanged.
            if (!(e.NewFocus is ListBoxItem)) return;
            var listBoxItem = (ListBoxItem)e.NewFocus;
            if (listBoxItem != null)
            {
                listBoxItem.IsSelected = true;
            }
        }
    }
}
