/*
 * Connects the open-project screen's controls to its view model. A double-click on a project
 * preview runs the Open Project button's command, the delete routed command forwards to the view
 * model's delete command, and resizing the preview grid narrows the recent-projects column when it
 * would fill the grid.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.ToolSuite.ViewModels.Backstage;

namespace Zallevia.ToolSuite.Views.Backstage
{
    public partial class OpenPreviewView : UserControl
    {
        public OpenPreviewView()
        {
            InitializeComponent();
        }

        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is ListBox))
            {
                return;
            }
            // The command runs only when the clicked element's DataContext is a project preview,
            // so clicks elsewhere in the list do nothing.
            if ((e.OriginalSource as FrameworkElement)?.DataContext is ProjectPreviewViewModel)
            {
                OpenProjectButton.Command?.Execute(null);
            }
        }

        private void DeleteCommand_OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var viewModel = this.DataContext as OpenPreviewViewModel;

            viewModel?.DeleteProjectCommand?.Execute(null);
        }

        private void PreviewGrid_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The direct cast requires DataContext to be an OpenPreviewViewModel and throws
            // otherwise.
            var viewModel = (OpenPreviewViewModel)DataContext;
            // Example: grid 900 wide, MinPreviewWidth 300, recent width 950, so the width becomes
            // 900 − 300 − 100 = 500. Without the resource the minimum is 0, giving 800.
            if (viewModel.RecentProjectsWidth >= (int)PreviewGrid.ActualWidth)
            {
                var minimumPreviewWidth = 0;
                if (Resources["MinPreviewWidth"] != null)
                {
                    // The resource is a boxed double, so it must be unboxed as double before
                    // truncating to int; a direct int cast would throw.
                    minimumPreviewWidth = (int)(double)Resources["MinPreviewWidth"];
                }

                viewModel.RecentProjectsWidth = (int)PreviewGrid.ActualWidth - minimumPreviewWidth - 100;
            }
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
