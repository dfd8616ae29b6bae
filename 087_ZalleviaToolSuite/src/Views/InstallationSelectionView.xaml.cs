/*
 * Handles mouse input for the installation grid. A left-button press on a row moves keyboard focus
 * to the grid and hides the focus visual, and a left double-click on a row runs the OK button's
 * command. Row handlers are attached as each row loads, and the grid takes focus when it loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Suite.Design;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    ///     Interaction logic for InstallationSelectionView.xaml
    /// </summary>
    public partial class InstallationSelectionView : UserControl
    {
        public InstallationSelectionView()
        {
            InitializeComponent();
        }

        private void OnRowLoaded(object sender, RoutedEventArgs e)
        {
            var dataGridRow = (DataGridRow)sender;
            // Handlers are removed and added on each Loaded, so a row that is loaded again, e.g. after
            // virtualisation recycling, keeps a single subscription of each.
            dataGridRow.MouseDoubleClick -= OnRowMouseDoubleClick;
            dataGridRow.PreviewMouseLeftButtonDown -= OnRowPreviewMouseLeftButtonDown;
            dataGridRow.MouseDoubleClick += OnRowMouseDoubleClick;
            dataGridRow.PreviewMouseLeftButtonDown += OnRowPreviewMouseLeftButtonDown;
        }

        /// <summary>
        /// Runs in the tunnelling preview phase, before the row handles the press itself. Passing
        /// false hides the focus rectangle after a mouse selection.
        /// </summary>
        private void OnRowPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SetFocusToGrid(false);
        }

        private void OnRowMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                // If no command is bound, the null-conditional call does nothing. Null is passed
                // as the command parameter.
                OkButton.Command?.Execute(null);
            }
        }

        private void SetFocusToGrid(bool? drawFocusRectangle = null)
        {
            InstallationGrid.Focus();

            // With null, only focus moves. True shows the focus visual and false hides it.
            if (!drawFocusRectangle.HasValue)
            {
                return;
            }

            if (drawFocusRectangle.Value)
            {
                KeyboardHelper.ShowFocusVisual(true);
            }
            else
            {
                KeyboardHelper.HideFocusVisual();
            }
        }

        private void InstallationGrid_OnLoaded(object sender, RoutedEventArgs e)
        {
            InstallationGrid.Focus();
        }
    }
}
