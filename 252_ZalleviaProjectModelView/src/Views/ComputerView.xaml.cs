/*
 * Code-behind for a list of default computer folders. Double-clicking an entry runs that folder's
 * DefaultFolderCommand with its Location, and keyboard focus moving onto a list item selects it.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.ProjectModelView.ViewModels;

namespace Zallevia.ProjectModelView.Views
{
    /// <summary>
    /// Interaction logic for ComputerView.xaml.
    /// </summary>
    public partial class ComputerView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ComputerView"/> class.
        /// </summary>
        public ComputerView()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var list   = sender as ListBox;
            var folder = list?.SelectedItem as ComputerDefaultFolderViewModel;
            // Nothing runs if the sender is not a ListBox or its selected item is not a
            // ComputerDefaultFolderViewModel.
            folder?.DefaultFolderCommand.Execute(folder.Location);
        }

        private void Control_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Tabbing or arrowing onto an entry makes it the selected one.
            if (e.NewFocus is ListBoxItem item)
            {
                item.IsSelected = true;
            }
        }
        #endregion
    }
}
