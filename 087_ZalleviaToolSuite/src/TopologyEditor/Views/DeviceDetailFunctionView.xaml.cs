/*
 * Code-behind for a user control that only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace Zallevia.ToolSuite.TopologyEditor.Views
{
    public partial class DeviceDetailFunctionView : UserControl
    {
        public DeviceDetailFunctionView()
        {
            InitializeComponent();
        }
    }
}
