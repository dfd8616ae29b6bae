using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.ToolSuite.Core.Data.Project;
using Zallevia.ToolSuite.ViewModels.Backstage.Open;

namespace Zallevia.ToolSuite.Views.Backstage.Open
{
    /// <summary>
    /// Interaction logic for DearchiveView.xaml
    /// </summary>
    public partial class DearchiveView : UserControl
    {
        public DearchiveView()
        {
            InitializeComponent();    
        }

        /// <summary>
        /// Open archive on double click in case of valid item selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double clicks raised by anything but the list box are ignored.
            if (!(sender is ListBox))
            {
                return;
            }
            var viewModel = DataContext as DearchiveViewModel;

            // Without a view model or a selected archive there is nothing to open.
            if (null == viewModel?.SelectedItem)
            {
                return;
            }

            // don't dearchive codesys project otherwise the loaded project will be opened in codesys and everything breaks
            if (!viewModel.SelectedItem.IsCodesysLoading)
            {
                // OpenArchiveCommand gets no parameter, so it acts on the view model's current
                // selection.
                viewModel.OpenArchiveCommand.Execute(null);
            }          
        }

        /// <summary>
        /// Focus moving by keyboard onto an item also selects it, so the double click and the
        /// command act on the item the user can see.
        /// </summary>
        private void Control_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is ListBoxItem newfocus)
            {
                newfocus.IsSelected = true;
            }
        }
    }
}
