/*
 * Code-behind for the device data grid view, which only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace Zallevia.DeviceServices.View.Views.DataGridViews
{
    /// <summary>
    /// Interaction logic for DeviceDataGridView.xaml
    /// </summary>
    public partial class DeviceDataGridView : UserControl
    {
        public DeviceDataGridView()
        {
            InitializeComponent();
        }
    }
}
