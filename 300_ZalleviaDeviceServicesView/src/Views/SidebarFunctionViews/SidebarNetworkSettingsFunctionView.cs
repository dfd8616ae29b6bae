/*
 * Code-behind for the network settings sidebar view. It only loads the XAML-defined layout and
 * holds no logic.
 */
using System.Windows.Controls;

namespace Zallevia.DeviceServices.View.Views.SidebarFunctionViews
{
    /// <summary>
    /// Interaction logic for SidebarNetworkSettingsFunctionView.xaml
    /// </summary>
    public partial class SidebarNetworkSettingsFunctionView : UserControl
    {
        public SidebarNetworkSettingsFunctionView()
        {
            InitializeComponent();
        }
        
    }
}
