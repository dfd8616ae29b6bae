/*
 * Code-behind for the IO-Link scan list view; it only loads the view's XAML content.
 */
using System.Windows.Controls;

namespace Zallevia.ToolSuite.Views.SuiteWorkspace
{
    /// <summary>
    /// Interaction logic for IOLinkScanListView.xaml
    /// </summary>
    public partial class IOLinkScanListView: UserControl
    {
        public IOLinkScanListView()
        {
            InitializeComponent();
        }
    }
}
