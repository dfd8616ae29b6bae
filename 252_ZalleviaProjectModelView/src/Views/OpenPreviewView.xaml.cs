/*
 * Code-behind for the project preview list. Double-clicking a project entry runs the Open Project
 * button's command, and the delete routed command forwards to the view model's
 * DeleteProjectCommand. Resizing the grid shrinks RecentProjectsWidth when it no longer fits, and
 * focus moving onto a list item selects it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.ProjectModelView.ViewModels;

namespace Zallevia.ProjectModelView.Views
{
    /// <summary>
    /// Interaction logic for OpenPreviewView.xaml.
    /// </summary>
    public partial class OpenPreviewView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenPreviewView"/> class.
        /// </summary>
        public OpenPreviewView()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is ListBox listBox))
            {
                return;
            }

            // Acts only when the clicked element's data context is a ProjectPreviewViewModel, so
            // double-clicks off a project entry are ignored.
            var dataContext=(e.OriginalSource as FrameworkElement)?.DataContext as ProjectPreviewViewModel;
            if (dataContext==null)
            {
                return;
            }

            // Runs with a null parameter; nothing happens if the button has no command.
            OpenProjectButton.Command?.Execute(null);
        }

        private void DeleteCommand_OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            (DataContext as OpenPreviewViewModel)?.DeleteProjectCommand?.Execute(null);
        }

        private void PreviewGrid_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // DataContext must be an OpenPreviewViewModel; the hard cast throws otherwise.
            var viewModel=(OpenPreviewViewModel) DataContext;
            // The width is only ever reduced here. Example: a grid 800 wide, RecentProjectsWidth
            // 900 and MinPreviewWidth 300 give 800 - 300 - 100 = 400. Without the resource the
            // minimum is 0, giving 700.
            if (viewModel.RecentProjectsWidth>=(int)PreviewGrid.ActualWidth)
            {
                int minPreviewWidth=0;
                if (Resources["MinPreviewWidth"] != null)
                {
                    // The resource is expected to be a double; the unboxing cast throws for any
                    // other type.
                    minPreviewWidth = (int)(double)Resources["MinPreviewWidth"];
                }
                viewModel.RecentProjectsWidth=(int) PreviewGrid.ActualWidth- minPreviewWidth - 100;
            }
        }
        private void Control_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is ListBoxItem item)
            {
                item.IsSelected = true;
            }
        }
        #endregion
    }
}
