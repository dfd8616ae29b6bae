/*
 * Code-behind for a WPF selection window that passes its selected index through to the view model
 * and closes on OK.
 */
using System.Windows;
using Zallevia.Commissioning.DataModel.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Views
{
    /// <summary>
    /// Interaction logic for SelectionWindow.xaml
    /// </summary>
    public partial class SelectionWindow
    {
        public SelectionWindow()
        {
            this.InitializeComponent();
        }

        public int SelectedIndex
        {
            // Returns 0 when DataContext is null or not a SelectionWindowViewModel.
            get { return (this.DataContext as SelectionWindowViewModel)?.SelectedIndex ?? 0; }
            set
            {
                // A value set before a matching DataContext is assigned is dropped.
                if (this.DataContext is SelectionWindowViewModel dc)
                {
                    dc.SelectedIndex = value;
                }
            }
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Only closes the window; DialogResult is not set here.
            this.Close();
        }
    }
}
