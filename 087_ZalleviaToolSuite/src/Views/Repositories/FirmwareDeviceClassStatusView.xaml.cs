/*
 * UserControl code-behind whose constructor only loads its XAML content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.Repositories
{
    public partial class FirmwareDeviceClassStatusView : UserControl
    {
        public FirmwareDeviceClassStatusView()
        {
            InitializeComponent();
        }
    }
}
