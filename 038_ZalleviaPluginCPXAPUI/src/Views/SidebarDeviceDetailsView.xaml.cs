using System.Windows.Controls;

namespace Zallevia.Plugin.CPX_AP.UI.Views
{
    /// <summary>
    /// The device details of the sidebar: part number and the identification parameters the device has.
    /// </summary>
    public partial class SidebarDeviceDetailsView : UserControl
    {
        public SidebarDeviceDetailsView()
        {
            InitializeComponent();
        }
    }
}
