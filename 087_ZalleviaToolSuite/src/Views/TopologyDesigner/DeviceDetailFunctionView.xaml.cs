/*
 * Code-behind whose constructor only loads the XAML content through InitializeComponent.
 */
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.TopologyDesigner
{
    public partial class DeviceDetailFunctionView
    {
        public DeviceDetailFunctionView()
        {
            InitializeComponent();
        }
    }
}
