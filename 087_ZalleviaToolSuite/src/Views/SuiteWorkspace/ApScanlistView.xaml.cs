using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.SuiteWorkspace
{
    /// <summary>
    /// Interaction logic for ApScanlistView.xaml
    /// </summary>
    public partial class ApScanlistView : UserControl
    {

        public ApScanlistView()
        {
            InitializeComponent();
        }
    }
}
