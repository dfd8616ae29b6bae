/*
 * Code-behind for the electric drive configurator view. It loads application resources before
 * building its XAML, and when the left mouse button is released over a content control, it makes
 * that control's content the view model's current part.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Theme;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives.PartViewModels;

namespace Zallevia.Tool.Drives.DriveConfiguration.Views.ElectricDrives
{
    /// <summary>
    /// Interaction logic for ElectricDriveConfiguratorView.xaml
    /// </summary>
    public partial class ElectricDriveConfiguratorView : UserControl
    {
        public ElectricDriveConfiguratorView()
        {
            // Resources are loaded before InitializeComponent so that the XAML can resolve them
            // while it is being built.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        private void ContentControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var viewModel = DataContext as ElectricDriveConfiguratorViewModel;
            ContentControl contentControl = sender as ContentControl;
            if (viewModel != null)
            {
                // Content that is not a PartViewModelBase, or a sender that is not a
                // ContentControl, sets CurrentPart to null.
                viewModel.CurrentPart = contentControl?.Content as PartViewModelBase;
            }
        }
    }
}
