/*
 * WPF user control code-behind; its constructor just builds the visual tree declared in XAML.
 */
using System.Windows.Controls;


namespace Zallevia.Plugin.IOLink.UI.ItemDetails.Views
{
    public partial class DeviceDetailsView : UserControl
    {
        public DeviceDetailsView()
        {
            InitializeComponent();
        }
    }
}
