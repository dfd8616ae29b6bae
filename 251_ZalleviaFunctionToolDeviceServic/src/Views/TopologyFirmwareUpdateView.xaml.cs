/*
 * Code-behind that only loads the XAML-defined firmware update view.
 */
using System.Windows.Controls;

namespace Zallevia.FunctionTool.DeviceServices.Views
{
    public partial class TopologyFirmwareUpdateView
    {
        public TopologyFirmwareUpdateView()
        {
            InitializeComponent();
        }
    }
}
