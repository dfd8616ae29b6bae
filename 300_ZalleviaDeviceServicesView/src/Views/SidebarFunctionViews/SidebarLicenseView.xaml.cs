/*
 * Code-behind for the license sidebar view, which only loads its XAML.
 */
using System.Windows.Controls;

namespace Zallevia.DeviceServices.View.Views.SidebarFunctionViews
{
    public partial class SidebarLicenseView : UserControl
    {
        public SidebarLicenseView()
        {
            InitializeComponent();
        }
    }
}
