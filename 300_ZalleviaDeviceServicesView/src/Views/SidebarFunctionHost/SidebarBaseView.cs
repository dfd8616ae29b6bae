/*
 * Code-behind for the sidebar base view. The constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace Zallevia.DeviceServices.View.Views.SidebarFunctionHost
{
    public partial class SidebarBaseView : UserControl
    {
        public SidebarBaseView()
        {
            InitializeComponent();
        }
    }
}
