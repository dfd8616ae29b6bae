/*
 * Shrinks the recent-repositories width when the grid becomes narrower than that width. This works
 * when DataContext is a firmware or device repository view model; any other DataContext type is
 * ignored.
 */
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.Backstage.Repositories
{
    /// <summary>
    /// Interaction logic for DeviceRepositoryView.xaml
    /// </summary>
    public partial class DeviceRepositoryView
    {
        public DeviceRepositoryView()
        {
            this.InitializeComponent();
        }

        private void RepositoriesGrid_OnSizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {    
            // Both branches apply the same rule to the matched view model's
            // RecentRepositoriesWidth.
            switch (this.DataContext)
            {
                case ViewModels.Backstage.Repositories.FirmwareRepositoryViewModel firmwareViewModel:
                {
                    // A width already below the grid width is kept, so this handler only ever
                    // shrinks the panel and never widens it.
                    if (firmwareViewModel.RecentRepositoriesWidth < (int) this.RepositoriesGrid.ActualWidth)
                    {
                        return;
                    }

                    int minPreviewWidth = 0;

                    // A missing resource leaves the reserve at 0. A resource that is present must
                    // be a boxed double, or the cast throws.
                    if (this.Resources["MinPreviewWidth"] != null)
                    {
                        minPreviewWidth = (int) ((double) this.Resources["MinPreviewWidth"]);
                    }

                    // Example: a grid 800 wide with MinPreviewWidth 250 gives 800 - 250 - 100 =
                    // 450. A grid narrower than MinPreviewWidth + 100 yields a negative width.
                    firmwareViewModel.RecentRepositoriesWidth = (int) this.RepositoriesGrid.ActualWidth - minPreviewWidth - 100;
                    break;
                }
                case ViewModels.Backstage.Repositories.DeviceRepositoryViewModel deviceViewModel:
                {
                    if (deviceViewModel.RecentRepositoriesWidth < (int) this.RepositoriesGrid.ActualWidth)
                    {
                        return;
                    }

                    int minPreviewWidth = 0;

                    if (this.Resources["MinPreviewWidth"] != null)
                    {
                        minPreviewWidth = (int) ((double) this.Resources["MinPreviewWidth"]);
                    }

                    deviceViewModel.RecentRepositoriesWidth = (int) this.RepositoriesGrid.ActualWidth - minPreviewWidth - 100;
                    break;
                }
            }
        }
    }
}
