/*
 * Code-behind for the read-file configurator view that loads application resources before building
 * its XAML and selects a list item when it gets keyboard focus.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Theme;

namespace Zallevia.Tool.Drives.DriveConfiguration.Views.ReadFile
{
    /// <summary>
    /// Interaction logic for ReadFileDriveConfiguratorView.xaml
    /// </summary>
    public partial class ReadFileDriveConfiguratorView : UserControl
    {
        public ReadFileDriveConfiguratorView()
        {
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }


        protected void SelectCurrentItem(object sender, KeyboardFocusChangedEventArgs e)
        {
            ListViewItem item = sender as ListViewItem;
            // Moving keyboard focus onto an item also selects it, and senders that are not a
            // ListViewItem are ignored.
            if (item != null) item.IsSelected = true;
        }
    }
}
