using System.Windows.Controls;

namespace Zallevia.DeviceServices.View.Views
{
    /// <summary>
    /// The network scan list: the scan tree's devices and sub-devices, with scanning, expanding and collapsing.
    /// </summary>
    public partial class ScanListView : UserControl
    {
        public ScanListView()
        {
            InitializeComponent();
        }
    }
}
